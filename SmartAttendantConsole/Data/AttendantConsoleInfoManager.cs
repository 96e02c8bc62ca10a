/*
 * Holds the console's user identity, login flags, presence and call manager server lists, and its
 * UI and attendant options in one object, and stores them in SmartAttendantConsole.ini in the
 * application's startup folder. LoadData fills the fields from that file, or writes a new file
 * from the field defaults when none exists. SaveData writes them back under the User,
 * PresenceServer, CallManagerServer, Application, Attendant and AddressBook sections. Each server
 * list has two cursors: a try index that walks the list round-robin while connecting, and a
 * separate keep-alive index. The status of the entry under the try index is recorded through
 * setPresenceServerStatus or setCallManagerServerStatus. SetPreferencePresenceServer and
 * SetPreferenceCallManagerServer replace a list and reset both of its cursors to 0.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Both constructors create the three ArrayLists, and nothing else assigns those fields, so
	/// they stay non-null for the object's whole life. The only difference between the constructors
	/// is whether m_oFormMain is set, which decides whether AlwaysTop reaches a window. Fields are
	/// plain and nothing here locks, so callers on several threads must coordinate access
	/// themselves.
	/// </summary>
	public class AttendantConsoleInfoManager
	{
        #region Member
		// Common info
        private FormMain m_oFormMain = null;
        /// <summary>
        /// PSLogin, CMLogin and HasTerminal only store and return these flags. LoadData and
        /// SaveData never touch them, so they start false on every run.
        /// </summary>
        private bool     m_bIsPSLogin = false;
        private bool     m_bIsCMLogin = false;
        private bool     m_bHasTerminal = false;

		// User info
		private string		m_sUserId = string.Empty;
		private string		m_sGroupId = string.Empty;
		private string		m_sUserName = string.Empty;
		private string		m_sUserPassword = string.Empty;
		private string		m_sDisplayName = string.Empty;
		/// <summary>
		/// Status and DisplayStatus are independent fields, and neither is persisted. InitUserInfo
		/// resets only Status to Offline.
		/// </summary>
		private UserStatus  m_enStatus = UserStatus.Offline;
        private UserStatus  m_enDisplayStatus = UserStatus.Offline;


		/// <summary>
		/// Contact details are held in memory only. None of them appear in LoadData or SaveData.
		/// </summary>
		private string		m_sMobilePhoneNum = string.Empty;
		private string		m_sHomePhoneNum = string.Empty;
		private string		m_sOfficePhoneNum = string.Empty;		
		private string		m_sEmailAddress = string.Empty;

		// Login Config
		private ArrayList   m_oAddressList      = null;
		/// <summary>
		/// KeepAliveTime is neither loaded nor saved. It keeps its initial 0 until a caller sets
		/// it.
		/// </summary>
		private int			m_nKeepAliveTime    = 0;
        /// <summary>
        /// The initial value true matches the default LoadData passes for IsAutoStart, so a new
        /// file and a file missing the key both give true.
        /// </summary>
        private bool        m_bIsAutoStart      = true;
        private bool        m_bIsAutoLogin      = false;
        private bool        m_bIsSavePassword   = false;
        /// <summary>
        /// IsUseSmartPhone starts false, which is also the default LoadData passes when reading it.
        /// </summary>
        private bool        m_bIsUseSmartPhone  = false;

        // Presence Server info
        private ArrayList   m_oPresenceServerList  = null;
        /// <summary>
        /// Count read from and written as the TotalPSCount key. LoadData builds exactly this many
        /// entries, named PS1_, PS2_ and so on. It is a separate number from
        /// m_oPresenceServerList.Count, and SetPreferencePresenceServer leaves it unchanged.
        /// </summary>
        private int         m_nTotalPSCount = 0;
        /// <summary>
        /// Try cursor into m_oPresenceServerList. setTryNextPresenceServer advances it and wraps
        /// it, while getTryPresenceServer, getCurrentPresenceServer and setPresenceServerStatus
        /// read it. SetPreferencePresenceServer resets it to 0, and isPrimaryPresenceServer reports
        /// whether it is 0.
        /// </summary>
        private int         m_nPresenceServerIndex = 0;
        /// <summary>
        /// Second cursor over the same presence list, used only by the keep-alive pair of methods.
        /// Walking it never moves the try cursor.
        /// </summary>
        private int         m_nKeepAlivePresenceServerIndex = 0;

        // Call Manager Server Info
        private ArrayList m_oCallManagerServerList = null;
        /// <summary>
        /// Count read from and written as TotalCMCount. It names entries CM1_, CM2_ and so on, and
        /// is kept apart from the list's own Count.
        /// </summary>
        private int m_nTotalCMCount = 0;
        /// <summary>
        /// Try cursor for the call manager list. Besides the try methods, CurrentCallManagerIndex
        /// also reads and writes it directly.
        /// </summary>
        private int m_nCallManagerServerIndex = 0;
        /// <summary>
        /// Keep-alive cursor for the call manager list. SetPreferenceCallManagerServer resets it to
        /// 0 together with the try cursor.
        /// </summary>
        private int m_nKeepAliveCallManagerServerIndex = 0;

		// Prefence Info
		private string		m_sDefaultPhoneNum = string.Empty;
		/// <summary>
		/// Starts at -1, but LoadData reads DefaultTerminal with a default of 0. After loading a
		/// file without that key, the value is therefore 0, not -1.
		/// </summary>
		private int			m_nDefaultTerminalId = -1;
		
		// Alert info
		private bool		m_bIsAlwaysTop               = false;
		private bool		m_bIsAlertVoiceMail          = true;
		private bool		m_bIsAlertShortMessage       = true;
		private bool		m_bIsAlertShakeShortMessage  = false;
		private bool		m_bIsAlertCallEvent          = true;
		private bool		m_bIsAlertCallActivate       = false;
		private bool		m_bIsAlertLogin              = false;
		/// <summary>
		/// LoadData reads IsAlertOnline with a default of true, while the field itself starts
		/// false. The value therefore depends on whether LoadData ran against an existing file.
		/// </summary>
		private bool		m_bIsAlertOnline             = false;
        
        // Change away 	
        private bool        m_bIsChangeAway              = true;
        /// <summary>
        /// AwayTime is read by LoadData without a default argument. When the file exists, the
        /// initial 10 is replaced by whatever the INI reader returns.
        /// </summary>
        private int         m_nAwayTime                  = 10;

        // Use ExternalPrefix
        private string      m_sExternalPrefix = string.Empty;
        /// <summary>
        /// The prefix and its on/off switch are saved separately, so the prefix text survives while
        /// the switch is off.
        /// </summary>
        private bool        m_bIsUseExternalPrefix = true;

        // Conference AccessCode
		private string		m_sConferenceAccessCode = string.Empty;

		// Theme info
		private uint		m_nAlphaBlend = 100;

		// NotifyTime info
		private int			m_nNotifyTime = 3;
        
        // Auto Conn Attendant Event
        private bool        m_bIsAutoMonitoringRun = false;        
        /// <summary>
        /// Exposed as IsAutoServiceReady and persisted as IsUseAutoServiceReady in the Attendant
        /// section.
        /// </summary>
        private bool        m_bIsUseAutoServiceReady = false;
        private bool        m_bIsUseAutoAnswer = false;
        /// <summary>
        /// Runtime flag only: unlike the option fields around it, it is never written to or read
        /// from the INI file.
        /// </summary>
        private bool        m_bIsAttendantServiceReady = false;
        
        
        // AutoAnswerTimer
        private int        m_nAutoAnswerWaitTime = 30;   // 수신대기 30초
                
        // Option Time Value
        private int        m_nParkGroupUpdateTime = 5;    //  5초

        // Option Call Wait Value
        private int        m_nQueueCallWaitNormalTime = 30;   // 30초
        /// <summary>
        /// Normal, alert and warning queue waits are three independent values. Nothing here keeps
        /// them in ascending order, so code that edits them has to keep 30 &lt; 60 &lt; 90 style
        /// ordering itself.
        /// </summary>
        private int        m_nQueueCallWaitAlertTime = 60;    // 60초
        private int        m_nQueueCallWaitWarningTime = 90;  // 90초

        // Option Monitoring Call Busy Count
        private int        m_nMonitoringCallBusyNormalTime = 30;      // 30초
        /// <summary>
        /// Same three-level scheme for monitoring busy time. The values are saved under
        /// MonitoringCallBusy*Time keys in the Attendant section.
        /// </summary>
        private int        m_nMonitoringCallBusyAlertTime = 60;       // 60초
        private int        m_nMonitoringCallBusyWarningTime = 90;     // 90초

        // Window Mini Style info
		private bool		m_bIsMiniStyle = false;

        // Park Info
        private bool        m_bIsShowPark = true;
        /// <summary>
        /// Both visibility switches default to true here and in LoadData.
        /// </summary>
        private bool        m_bIsShowFavorite = true;

        // Address Book Version
        private uint		m_nIntraPublicAddressVersion = 0;
        /// <summary>
        /// Address book ids are strings that default to "0", matching LoadData's defaults. The
        /// versions are uint and pass through a long cast when saved.
        /// </summary>
        private string      m_sIntraPublicAddressId = "0";
        private string      m_sExtraPublicAddressId = "0";
		private uint		m_nExternalPublicAddressVersion = 0;
		/// <summary>
		/// The two update-needed flags are runtime state only. They are never persisted and start
		/// false.
		/// </summary>
		private bool		m_isNeedIntraPublicUpdate = false;
		private bool		m_isNeedExtraPublicUpdate = false;

        // Message, Recent Call local store
        private bool        m_bIsMessageListLocalStore = true;
        /// <summary>
        /// The local-store switches for messages and recent calls are exposed through properties
        /// but are not read or written by LoadData or SaveData.
        /// </summary>
        private bool        m_bIsRecentCallLocalStore = true;

        // Select Language
        private bool        m_bIsSelectLanguage = false;
        /// <summary>
        /// Culture-style name. The same "en-US" is LoadData's default when the key is missing.
        /// </summary>
        private string      m_sSelectLanguage = "en-US";

        // Window Size Info
        private uint               m_nMainWidth = 1024;
        private uint               m_nMainHeight = 768;
        /// <summary>
        /// Geometry is kept as uint and converted to int by MainSize and MainPosition. A stored
        /// width of 1024, for example, comes back as Size(1024, height).
        /// </summary>
        private uint               m_nMainPositionX = 0;
        private uint               m_nMainPositionY = 0;

        // Monitoring Window Position Info
        private uint               m_nMonitoringWidth = 1024;
        /// <summary>
        /// Monitoring window geometry uses the same defaults as the main window: 1024x768 at 0,0.
        /// </summary>
        private uint               m_nMonitoringHeight = 768;
        private uint               m_nMonitoringPositionX = 0;
        private uint               m_nMonitoringPositionY = 0;

        // Option Time Value
        private int        m_nUpdateTryCount = 0;
        #endregion

        #region Members Message to Property
        public bool PSLogin
        {
            get
            {
                return m_bIsPSLogin;
            }
            set
            {
                m_bIsPSLogin = value;    
            }
        }

        public bool CMLogin
        {
            get
            {
                return m_bIsCMLogin;
            }
            set
            {
                m_bIsCMLogin = value;
            }
        }
        public bool HasTerminal
        {
            get
            {
                return m_bHasTerminal;
            }
            set
            {
                m_bHasTerminal = value;
            }
        }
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
        /// Falls back to UserId while no user name is stored. For example, with UserId "user01" and
        /// an empty name it returns "user01". LoadData reads only the ID, so right after loading
        /// this getter returns the id.
        /// </summary>
        public string UserName
		{
			get
			{
                if (m_sUserName.Length == 0)
                {
                    return m_sUserId;
                }
				return m_sUserName;
			}
			set
			{
				m_sUserName = value;
			}
		}
		
		/// <summary>
		/// Held in memory as given. SaveData writes it to the INI file only while IsSavePassword is
		/// true, and otherwise removes the key.
		/// </summary>
		public string UserPassword
		{
			get
			{
				return m_sUserPassword;
			}
			set
			{
				m_sUserPassword = value;
			}
		}

		public string DisplayName
		{
			get
			{
				return m_sDisplayName;
			}
			set
			{
				m_sDisplayName = value;
			}
		}

		public string DefaultPhoneNumber
		{
			get
			{
				return m_sDefaultPhoneNum;
			}
			set
			{
				m_sDefaultPhoneNum = value;
			}
		}

		public int DefaultTerminalId
		{
			get
			{
				return m_nDefaultTerminalId;
			}
			set
			{
				m_nDefaultTerminalId = value;
			}
		}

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
		/// Returns the internal list itself, with no setter. Callers add and remove entries through
		/// this reference, and InitUserInfo empties it.
		/// </summary>
		public ArrayList AddressList
		{
			get
			{
				return m_oAddressList;	
			}
		}

		public int KeepAliveTime
		{
			get
			{
				return m_nKeepAliveTime;
			}
			set
			{
				m_nKeepAliveTime = value;
			}
		}

        /// <summary>
        /// The setter only changes the number SaveData writes as TotalPSCount. It neither resizes
        /// nor refills PresenceServerList.
        /// </summary>
        public int TotalPresenceServerCount
        {
            get
            {
                return m_nTotalPSCount;
            }
            set
            {
                m_nTotalPSCount = value;
            }
        }

        /// <summary>
        /// Live internal list. Changes made through it affect the cursor methods directly, and the
        /// cursors are not adjusted when entries are removed this way.
        /// </summary>
        public ArrayList PresenceServerList
        {
            get
            {
                return m_oPresenceServerList;
            }
        }

        /// <summary>
        /// Same relationship as TotalPresenceServerCount, for the TotalCMCount key.
        /// </summary>
        public int TotalCallManagerServerCount
        {
            get
            {
                return m_nTotalCMCount;
            }
            set
            {
                m_nTotalCMCount = value;
            }
        }

        public ArrayList CallManagerServerList
        {
            get
            {
                return m_oCallManagerServerList;
            }
        }
        
        public bool  IsAutoStart
        {
            get 
            {
                return m_bIsAutoStart;
            }
            set
            {
                m_bIsAutoStart = value;
            }
        }
        
        public bool  IsAutoLogin
        {
            get 
            {
                return m_bIsAutoLogin;
            }
            set
            {
                m_bIsAutoLogin = value;
            }
        }

        public bool  IsSavePassword
        {
            get 
            {
                return m_bIsSavePassword;
            }
            set
            {
                m_bIsSavePassword = value;
            }
        }
        
        public bool  IsUseSmartPhone
        {
            get 
            {
                return m_bIsUseSmartPhone;
            }
            set
            {
                m_bIsUseSmartPhone = value;
            }
        }      

		/// <summary>
		/// The setter applies the value to the form's TopMost immediately when a FormMain is known,
		/// then records it. LoadData assigns through this property rather than the field, so a
		/// loaded value also takes effect on the window.
		/// </summary>
		public bool AlwaysTop
		{
            get
			{
                return m_bIsAlwaysTop;
			}
			set
			{
                if (m_oFormMain != null)
                {
                    m_oFormMain.TopMost = value;
                }
                
                m_bIsAlwaysTop = value;
			}
		}
        
		public bool AlertVoiceMail
		{
			get
			{
                return m_bIsAlertVoiceMail;
			}
			set
			{
                m_bIsAlertVoiceMail = value;
			}
		}

		public bool AlertShortMessage
		{
			get
			{
                return m_bIsAlertShortMessage;
			}
			set
			{
                m_bIsAlertShortMessage = value;
			}
		}

        public bool AlertShakeShortMessage
        {
            get
            {
                return m_bIsAlertShakeShortMessage;
            }
            set
            {
                m_bIsAlertShakeShortMessage = value;
            }
        }
		
        public bool AlertCallEvent
		{
			get
			{
                return m_bIsAlertCallEvent;
			}
			set
			{
                m_bIsAlertCallEvent = value;
			}
        }

        public bool AlertCallActivate
        {
            get
            {
                return m_bIsAlertCallActivate;
            }
            set
            {
                m_bIsAlertCallActivate = value;
            }
        }

        public bool AlertLogin
        {
            get
            {
                return m_bIsAlertLogin;
            }
            set
            {
                m_bIsAlertLogin = value;
            }
        }
        
        public bool AlertOnline
        {
            get 
            {
                return m_bIsAlertOnline;
            }
            set 
            {
                m_bIsAlertOnline = value;
            }
        }
        
        public int AwayTime
        {
			get
			{
                return m_nAwayTime;
			}
			set
			{
                m_nAwayTime = value;
			}
        }
       
        /// <summary>
        /// MiniStyle is not persisted, so it starts false on every run.
        /// </summary>
        public bool MiniStyle
        {
            get
            {
                return m_bIsMiniStyle;
            }
            set
            {
                m_bIsMiniStyle = value;
            }
        }
        
        public bool IsShowFavorite
        {
			get
			{
                return m_bIsShowFavorite;
			}
			set
			{
                m_bIsShowFavorite = value;
			}
        }
        
        public bool IsShowPark
        {
			get
			{
                return m_bIsShowPark;
			}
			set
			{
                m_bIsShowPark = value;
			}
        }

        public bool IsAutoMonitoringRun
        {
            get
            {
                return m_bIsAutoMonitoringRun;
            }
            set
            {
                m_bIsAutoMonitoringRun = value;
            }
        }        
        
        public bool IsAutoServiceReady
        {
            get
            {
                return m_bIsUseAutoServiceReady;
            }
            set
            {
                m_bIsUseAutoServiceReady = value;
            }
        }
      
        public bool IsAttendantServiceReady
        {
            get
            {
                return m_bIsAttendantServiceReady;
            }
            set
            {
                m_bIsAttendantServiceReady = value;
            }
        }
        
        public bool UseAutoAnswer
        {
            get
            {
                return m_bIsUseAutoAnswer;
            }
            set
            {
                m_bIsUseAutoAnswer = value;
            }
        }

        /// <summary>
        /// Saved as AutoAnswerWaitTime in the Attendant section, with 30 as the load default.
        /// </summary>
        public int AutoAnswerWaitTime
        {
            get
            {
                return m_nAutoAnswerWaitTime;
            }
            set
            {
                m_nAutoAnswerWaitTime = value;
            }
        }
        
        /// <summary>
        /// Saved as ParkGroupUpdateTime in the Attendant section, with 5 as the load default.
        /// </summary>
        public int ParkGroupUpdateTime
        {
            get
            {
                return m_nParkGroupUpdateTime;
            }
            set
            {
                m_nParkGroupUpdateTime = value;
            }
        }
    
        public int QueueCallWaitNormalTime
        {
            get
            {
                return m_nQueueCallWaitNormalTime;
            }
            set
            {
                m_nQueueCallWaitNormalTime = value;
            }
        }

        public int QueueCallWaitAlertTime
        {
            get
            {
                return m_nQueueCallWaitAlertTime;
            }
            set
            {
                m_nQueueCallWaitAlertTime = value;
            }
        }

        public int QueueCallWaitWarningTime
        {
            get
            {
                return m_nQueueCallWaitWarningTime;
            }
            set
            {
                m_nQueueCallWaitWarningTime = value;
            }
        }
        
        public int MonitoringBusyNormalTime
        {
            get
            {
                return m_nMonitoringCallBusyNormalTime;
            }
            set
            {
                m_nMonitoringCallBusyNormalTime = value;
            }
        }

        public int MonitoringBusyAlertTime
        {
            get
            {
                return m_nMonitoringCallBusyAlertTime;
            }
            set
            {
                m_nMonitoringCallBusyAlertTime = value;
            }
        }
        
        public int MonitoringBusyWarningTime
        {
            get
            {
                return m_nMonitoringCallBusyWarningTime;
            }
            set
            {
                m_nMonitoringCallBusyWarningTime = value;
            }
        }
        
        /// <summary>
        /// Persisted under the Application section as UpdateTry. LoadData reads it without a
        /// default argument.
        /// </summary>
        public int UpdateTryCount
        {
            get
            {
                return m_nUpdateTryCount;
            }
            set
            {
                m_nUpdateTryCount = value;
            }
        }
        
        public bool IsUseExternalPrefix
        {
            get
            {
                return m_bIsUseExternalPrefix;
            }
            set
            {
                m_bIsUseExternalPrefix = value;
            }
        }

        public string ExternalPrefix
        {
            get
            {
                return m_sExternalPrefix;
            }
            set
            {
                m_sExternalPrefix = value;
            }
        }
     
        public string ConferenceAccessCode
        {
            get
            {
                return m_sConferenceAccessCode;
            }
            set
            {
                m_sConferenceAccessCode = value;
            }
        }

        /// <summary>
        /// Persisted as IntraPublicVersion in the AddressBook section, written as long and read
        /// back as int cast to uint.
        /// </summary>
        public uint IntraPublicVersion
        {
            get
            {
                return m_nIntraPublicAddressVersion;
            }
            set
            {
                m_nIntraPublicAddressVersion = value;
            }
        }

        public string IntraPublicId
        {
            get
            {
                return m_sIntraPublicAddressId;
            }
            set
            {
                m_sIntraPublicAddressId = value;
            }
        }

        public string ExtraPublicId
        {
            get
            {
                return m_sExtraPublicAddressId;
            }
            set
            {
                m_sExtraPublicAddressId = value;
            }
        }

		public bool isNeedIntraPublicUpdate
		{
			get
			{
				return m_isNeedIntraPublicUpdate;
			}
			set
			{
				m_isNeedIntraPublicUpdate = value;
			}
		}

		public uint ExternalPublicVersion
		{
			get
			{
				return m_nExternalPublicAddressVersion;
			}
			set
			{
				m_nExternalPublicAddressVersion = value;
			}
		}

		public bool isNeedExtraPublicUpdate
		{
			get
			{
				return m_isNeedExtraPublicUpdate;
			}
			set
			{
				m_isNeedExtraPublicUpdate = value;
			}
		}
		
        /// <summary>
        /// Persisted as a long and read back as an int cast to uint. The default is 100 in both the
        /// field and LoadData.
        /// </summary>
        public uint AlphaBlend
		{
			get
			{
				return m_nAlphaBlend;
			}
			set
			{
				m_nAlphaBlend = value;
			}
		}

		/// <summary>
		/// Persisted as NotifyTime, with 3 as the default in both the field and LoadData.
		/// </summary>
		public int NotifyTime
		{
			get
			{
				return m_nNotifyTime;
			}
			set
			{
				m_nNotifyTime = value;
			}
        }      
        
        /// <summary>
        /// Combined view over m_nMainWidth and m_nMainHeight. Setting it overwrites both, while
        /// MainWidth and MainHeight edit the same fields one at a time.
        /// </summary>
        public Size MainSize
        {
            get
            {
                return new Size((int)m_nMainWidth, (int)m_nMainHeight);
            }
            set
            {
                m_nMainWidth = (uint)value.Width;
                m_nMainHeight = (uint)value.Height;
            }

        }
        
        public uint MainWidth
        {
            get
            {
                return m_nMainWidth;
            }
            set
            {
                m_nMainWidth = value;
            }
        }

        public uint MainHeight
        {
            get
            {
                return m_nMainHeight;
            }
            set
            {
                m_nMainHeight = value;
            }
        }

        /// <summary>
        /// Combined view over m_nMainPositionX and m_nMainPositionY, converting between int Point
        /// coordinates and the uint fields.
        /// </summary>
        public Point MainPosition
        {
            get
            {
                return new Point((int)m_nMainPositionX, (int)m_nMainPositionY);
            }
            set
            {
                m_nMainPositionX = (uint)value.X;
                m_nMainPositionY = (uint)value.Y;
            }

        }
        
        public uint MainPositionX
        {
            get
            {
                return m_nMainPositionX;
            }
            set
            {
                m_nMainPositionX = value;
            }
        }

        public uint MainPositionY
        {
            get
            {
                return m_nMainPositionY;
            }
            set
            {
                m_nMainPositionY = value;
            }
        }

        /// <summary>
        /// Combined view over the monitoring width and height. The uint fields are shared with
        /// MonitoringWidth and MonitoringHeight.
        /// </summary>
        public Size MonitoringSize
        {
            get
            {
                return new Size((int)m_nMonitoringWidth, (int)m_nMonitoringHeight);
            }
            set
            {
                m_nMonitoringWidth = (uint)value.Width;
                m_nMonitoringHeight = (uint)value.Height;
            }

        }

        public uint MonitoringWidth
        {
            get
            {
                return m_nMonitoringWidth;
            }
            set
            {
                m_nMonitoringWidth = value;
            }
        }

        public uint MonitoringHeight
        {
            get
            {
                return m_nMonitoringHeight;
            }
            set
            {
                m_nMonitoringHeight = value;
            }
        }

        /// <summary>
        /// Unlike MainPosition, the setter clamps each negative coordinate to 0 before the uint
        /// cast. For example, Point(-8, 120) is stored as X 0, Y 120. The separate
        /// MonitoringPositionX and MonitoringPositionY setters take uint and skip this step.
        /// </summary>
        public Point MonitoringPosition
        {
            get
            {
                return new Point((int)m_nMonitoringPositionX, (int)m_nMonitoringPositionY);
            }
            set
            {
                if (value.X >= 0)
                {
                    m_nMonitoringPositionX = (uint)value.X;
                }
                else
                {
                    m_nMonitoringPositionX = 0;
                }

                if (value.Y >= 0)
                {
                    m_nMonitoringPositionY = (uint)value.Y;
                }
                else
                {
                    m_nMonitoringPositionY = 0;
                }
            }

        }

        public uint MonitoringPositionX
        {
            get
            {
                return m_nMonitoringPositionX;
            }
            set
            {
                m_nMonitoringPositionX = value;
            }
        }

        public uint MonitoringPositionY
        {
            get
            {
                return m_nMonitoringPositionY;
            }
            set
            {
                m_nMonitoringPositionY = value;
            }
        }
        
        public bool IsMessageLocalStore
        {
            get
            {
                return m_bIsMessageListLocalStore; 
            }
            set
            {
                m_bIsMessageListLocalStore = value;
            }
        }

        public bool IsRecentCallLocalStore
        {
            get
            {
                return m_bIsRecentCallLocalStore;
            }
            set
            {
                m_bIsRecentCallLocalStore = value;
            }
        }

        public bool IsSelectLanguage
        {
            get
            {
                return m_bIsSelectLanguage;
            }
            set
            {
                m_bIsSelectLanguage = value;
            }
        }

        public string SelectLanguage
        {
             get
            {
                return m_sSelectLanguage;
            }
            set
            {
                m_sSelectLanguage = value;
            }
        }

        /// <summary>
        /// Can be set after construction. AlwaysTop reaches the window only once this is non-null,
        /// and an AlwaysTop value set earlier is not pushed to a form assigned later.
        /// </summary>
        public FormMain FormMain
        {
            get
            {
                return m_oFormMain;
            }
            set
            {
                m_oFormMain = value;
            }
        }

		#endregion

		#region Constructor
		/// <summary>
		/// Leaves m_oFormMain null, so AlwaysTop changes are only recorded and never reach a
		/// window.
		/// </summary>
		public AttendantConsoleInfoManager()
		{
			m_oAddressList = new ArrayList();
            m_oPresenceServerList = new ArrayList();
            m_oCallManagerServerList = new ArrayList();
		}

        /// <summary>
        /// Stores the form first, so any AlwaysTop assignment, including the one inside LoadData,
        /// also sets that form's TopMost.
        /// </summary>
        public AttendantConsoleInfoManager(FormMain oFormMain)
        {
            m_oFormMain = oFormMain;

            m_oAddressList = new ArrayList();
            m_oPresenceServerList = new ArrayList();
            m_oCallManagerServerList = new ArrayList();
        }
		#endregion

		#region Method
        /// <summary>
        /// Resets the identity and contact fields, empties AddressList and returns Status to
        /// Offline. Server lists, cursors and all stored options stay as they are.
        /// </summary>
        public void InitUserInfo()
		{
			m_sUserId = string.Empty;
			m_sGroupId = string.Empty;
            m_sUserName = string.Empty;
			m_sUserPassword = string.Empty;
			m_sDisplayName = string.Empty;
            m_enStatus = UserStatus.Offline;

			m_sMobilePhoneNum = string.Empty;
			m_sHomePhoneNum = string.Empty;
			m_sEmailAddress = string.Empty;

			m_oAddressList.Clear();
		}

		/// <summary>
		/// Reads every persisted setting from the INI file. If the file does not exist, nothing is
		/// read and SaveData writes the current field values, so a first run creates a file holding
		/// the initial values declared above.
		/// </summary>
		public void LoadData()
		{
			// The path is always the startup folder plus a fixed file name, and SaveData builds
			// the same path, so load and save always target one file.
			string sIniFile = Application.StartupPath + "\\SmartAttendantConsole.ini";
			IniReader oIni = new IniReader(sIniFile);

            if (File.Exists(sIniFile))
            {
                // Load User Info
                m_sUserId = oIni.ReadString("User", "ID");
                // Read regardless of IsSavePassword. The key exists only if an earlier SaveData
                // ran with IsSavePassword true.
                m_sUserPassword = oIni.ReadString("User", "Password");

                // Load Login Server Info
                m_nTotalPSCount = oIni.ReadInteger("PresenceServer", "TotalPSCount", 0);
                // The list is cleared first so that reloading does not append a second copy of
                // each entry.
                m_oPresenceServerList.Clear();
                ServerItem oPresenceServerItem = null;
                String sPresenceServerTag = string.Empty;
                for (int i = 0; i < m_nTotalPSCount; i++)
                {
                    oPresenceServerItem = new ServerItem();
                    
                    sPresenceServerTag = "PS";
                    sPresenceServerTag += (i + 1).ToString();
                    sPresenceServerTag += "_";

                    oPresenceServerItem.IP = oIni.ReadString("PresenceServer", sPresenceServerTag + "IP", "");
                    oPresenceServerItem.PORT = oIni.ReadInteger("PresenceServer", sPresenceServerTag + "Port", 0);
                    m_oPresenceServerList.Add(oPresenceServerItem);
                }

                // Same scheme for call managers. With TotalCMCount 1, the loop reads CM1_IP and
                // CM1_Port.
                m_nTotalCMCount = oIni.ReadInteger("CallManagerServer", "TotalCMCount", 0);
                m_oCallManagerServerList.Clear();
                ServerItem oCallManagerServerItem = null;
                String sCallManagerServerTag = string.Empty;
                for (int i = 0; i < m_nTotalCMCount; i++)
                {
                    oCallManagerServerItem = new ServerItem();

                    sCallManagerServerTag = "CM";
                    sCallManagerServerTag += (i + 1).ToString();
                    sCallManagerServerTag += "_";

                    oCallManagerServerItem.IP = oIni.ReadString("CallManagerServer", sCallManagerServerTag + "IP", "");
                    oCallManagerServerItem.PORT = oIni.ReadInteger("CallManagerServer", sCallManagerServerTag + "Port", 0);
                    m_oCallManagerServerList.Add(oCallManagerServerItem);
                }
                
                // Load Login Config
                m_bIsAutoLogin = oIni.ReadBoolean("User", "IsAutoLogin");
                m_bIsSavePassword = oIni.ReadBoolean("User", "IsSavePassword");
                m_bIsAutoStart = oIni.ReadBoolean("Application", "IsAutoStart", true);
                // The next statement assigns IsAlwaysTop through the AlwaysTop property, so a form
                // passed to the constructor gets its TopMost set during loading.
                m_bIsUseSmartPhone = oIni.ReadBoolean("Application", "IsUseSmartPhone", false);

                // Load Config
                AlwaysTop = oIni.ReadBoolean("Application", "IsAlwaysTop");
                m_bIsAlertVoiceMail = oIni.ReadBoolean("Application", "IsAlertVoiceMail", true);
                m_bIsAlertShortMessage = oIni.ReadBoolean("Application", "IsAlertShortMessage", true);
                m_bIsAlertShakeShortMessage = oIni.ReadBoolean("Application", "IsAlertShakeShortMessage", false);
                m_bIsAlertCallEvent = oIni.ReadBoolean("Application", "IsAlertCallEvent", true);
                m_bIsAlertCallActivate = oIni.ReadBoolean("Application", "IsAlertCallActivate", false);
                m_bIsAlertLogin = oIni.ReadBoolean("Application", "IsAlertLogin", false);
                m_bIsAlertOnline = oIni.ReadBoolean("Application", "IsAlertOnline", true);
                
                m_bIsChangeAway = oIni.ReadBoolean("Application", "IsChangeAway");
                // AwayTime and UpdateTry are read without explicit defaults, so a missing key
                // yields whatever IniReader.ReadInteger returns in that case.
                m_nAwayTime = oIni.ReadInteger("Application", "AwayTime");

                // Load Update Try Count
                m_nUpdateTryCount = oIni.ReadInteger("Application", "UpdateTry");
                
                m_bIsUseExternalPrefix = oIni.ReadBoolean("Application", "IsUseExternalPrefix", true);
                m_sExternalPrefix = oIni.ReadString("Application", "ExternalPrefix");
                m_sConferenceAccessCode = oIni.ReadString("Application", "ConferenceAccessCode");
                // ReadInteger returns an int that is cast to uint. The default 100 matches the
                // field initialiser.
                m_nAlphaBlend = (uint)oIni.ReadInteger("Application", "AlphaBlend", 100);
                m_nNotifyTime = oIni.ReadInteger("Application", "NotifyTime", 3);
                m_nDefaultTerminalId = oIni.ReadInteger("Application", "DefaultTerminal", 0);
                m_sDefaultPhoneNum = oIni.ReadString("Application", "DefaultPhoneNumber", "");
                
                // Load Main Windows Size
                m_nMainWidth = (uint)oIni.ReadInteger("Application", "MainWidth", 1024);
                m_nMainHeight = (uint)oIni.ReadInteger("Application", "MainHeight", 768);

                // Load Main Windows Position
                m_nMainPositionX = (uint)oIni.ReadInteger("Application", "MainPositionX", 0);
                m_nMainPositionY = (uint)oIni.ReadInteger("Application", "MainPositionY", 0);

                // Load Monitoring Windows Size
                m_nMonitoringWidth = (uint)oIni.ReadInteger("Application", "MonitoringWidth", 1024);
                m_nMonitoringHeight = (uint)oIni.ReadInteger("Application", "MonitoringHeight", 768);

                // Load Monitoring Windows Position
                m_nMonitoringPositionX = (uint)oIni.ReadInteger("Application", "MonitoringPositionX", 0);
                m_nMonitoringPositionY = (uint)oIni.ReadInteger("Application", "MonitoringPositionY", 0);

                m_bIsSelectLanguage = oIni.ReadBoolean("Application", "IsSelectLanguage", false);
                m_sSelectLanguage = oIni.ReadString("Application", "SelectLanguage", "en-US");
                
                m_bIsShowPark = oIni.ReadBoolean("Application", "IsShowPark", true);
                m_bIsShowFavorite = oIni.ReadBoolean("Application", "IsShowFavorite", true);

                // Load Attendant Option
                m_bIsAutoMonitoringRun = oIni.ReadBoolean("Attendant", "IsAutoMonitoringRun", false);
                m_bIsUseAutoServiceReady = oIni.ReadBoolean("Attendant", "IsUseAutoServiceReady", false);
                m_bIsUseAutoAnswer = oIni.ReadBoolean("Attendant", "IsUseAutoAnswer", false);
                m_nAutoAnswerWaitTime = oIni.ReadInteger("Attendant", "AutoAnswerWaitTime", 30);
                m_nParkGroupUpdateTime = oIni.ReadInteger("Attendant", "ParkGroupUpdateTime", 5);
                
                m_nQueueCallWaitNormalTime = oIni.ReadInteger("Attendant", "QueueCallWaitNormalTime", 30);
                m_nQueueCallWaitAlertTime = oIni.ReadInteger("Attendant", "QueueCallWaitAlertTime", 60);
                m_nQueueCallWaitWarningTime = oIni.ReadInteger("Attendant", "QueueCallWaitWarningTime", 90);

                m_nMonitoringCallBusyNormalTime = oIni.ReadInteger("Attendant", "MonitoringCallBusyNormalTime", 30);
                m_nMonitoringCallBusyAlertTime = oIni.ReadInteger("Attendant", "MonitoringCallBusyAlertTime", 60);
                m_nMonitoringCallBusyWarningTime = oIni.ReadInteger("Attendant", "MonitoringCallBusyWarningTime", 90);
                               
                // Read IntraPublic AddressBook Version
                m_nIntraPublicAddressVersion = (uint)oIni.ReadInteger("AddressBook", "IntraPublicVersion", 0);
                m_sIntraPublicAddressId = oIni.ReadString("AddressBook", "IntraPublicId", "0");
                m_sExtraPublicAddressId = oIni.ReadString("AddressBook", "ExtraPublicId", "0");

                // Read External AddressBook Version
                m_nExternalPublicAddressVersion = (uint)oIni.ReadInteger("AddressBook", "ExternalPublicVersion", 0);
            }
            else
            {
                // Creates the file from the current values so that the next LoadData finds it.
                SaveData();
            }
		}

		/// <summary>
		/// Writes every persisted field to the same INI path in one pass, section by section.
		/// LoadData calls it on first start, and callers call it to store changes. KeepAliveTime,
		/// MiniStyle, the login flags, the contact fields and the update-needed flags are not
		/// written.
		/// </summary>
		public void SaveData()
		{
			string sIniFile = Application.StartupPath + "\\SmartAttendantConsole.ini";
			IniReader oIni = new IniReader(sIniFile);

			oIni.Write("User", "ID", m_sUserId);

			// The password key follows IsSavePassword: it is written when the flag is true and
			// deleted when it is false, so turning the flag off also removes a password stored by
			// an earlier save.
			if (m_bIsSavePassword)
			{
				oIni.Write("User", "Password", m_sUserPassword);
			}
			else
			{
				oIni.DeleteKey("User", "Password");
			}

			// Save Login Config
			oIni.Write("User", "IsAutoLogin", m_bIsAutoLogin);
			oIni.Write("User", "IsSavePassword", m_bIsSavePassword);
            
            // Save Login Server Info
            oIni.Write("PresenceServer", "TotalPSCount", m_nTotalPSCount);
            // Entries are numbered from 1 in list order, with the same PS<n>_ tags LoadData reads.
            // For example, the third list item goes to PS3_IP and PS3_Port. The count key above
            // comes from TotalPresenceServerCount, not from the list.
            ServerItem oPresenceServerItem = null;
            String sPresenceServerTag = string.Empty;
            for (int i = 0; i < m_oPresenceServerList.Count; i++)
            {
                oPresenceServerItem = (ServerItem)m_oPresenceServerList[i];
                sPresenceServerTag = "PS";
                sPresenceServerTag += (i + 1).ToString();
                sPresenceServerTag += "_";

                oIni.Write("PresenceServer", sPresenceServerTag + "IP", oPresenceServerItem.IP);
                oIni.Write("PresenceServer", sPresenceServerTag + "Port", oPresenceServerItem.PORT);
            }

            oIni.Write("CallManagerServer", "TotalCMCount", m_nTotalCMCount);
            ServerItem oCallManagerServerItem = null;
            String sCallManagerServerTag = string.Empty;
            // Call managers follow the same numbering with CM<n>_ tags. The count written above is
            // TotalCallManagerServerCount.
            for (int i = 0; i < m_oCallManagerServerList.Count; i++)
            {
                oCallManagerServerItem = (ServerItem)m_oCallManagerServerList[i];
                sCallManagerServerTag = "CM";
                sCallManagerServerTag += (i + 1).ToString();
                sCallManagerServerTag += "_";

                oIni.Write("CallManagerServer", sCallManagerServerTag + "IP", oCallManagerServerItem.IP);
                oIni.Write("CallManagerServer", sCallManagerServerTag + "Port", oCallManagerServerItem.PORT);
            }
            
            // Save Config
            oIni.Write("Application", "IsAutoStart", m_bIsAutoStart);
            oIni.Write("Application", "IsAlwaysTop", m_bIsAlwaysTop);
            oIni.Write("Application", "IsUseSmartPhone", m_bIsUseSmartPhone);
            oIni.Write("Application", "IsAlertVoiceMail", m_bIsAlertVoiceMail);
            oIni.Write("Application", "IsAlertShortMessage", m_bIsAlertShortMessage);
            oIni.Write("Application", "IsAlertShakeShortMessage", m_bIsAlertShakeShortMessage); 
            oIni.Write("Application", "IsAlertCallEvent", m_bIsAlertCallEvent);
            oIni.Write("Application", "IsAlertCallActivate", m_bIsAlertCallActivate);
            oIni.Write("Application", "IsAlertLogin", m_bIsAlertLogin);
            oIni.Write("Application", "IsAlertOnline", m_bIsAlertOnline);
            
            // Save Change Away
            oIni.Write("Application", "IsChangeAway", m_bIsChangeAway);
            oIni.Write("Application", "AwayTime", m_nAwayTime);
            oIni.Write("Application", "UpdateTry", m_nUpdateTryCount);

             // Save Use ExternalPrefix
            oIni.Write("Application", "IsUseExternalPrefix", m_bIsUseExternalPrefix);
            oIni.Write("Application", "ExternalPrefix", m_sExternalPrefix);
            oIni.Write("Application", "ConferenceAccessCode", m_sConferenceAccessCode);

            // uint fields are cast to long before writing, so every value in the uint range, such
            // as a large address book version, is written without sign change.
            oIni.Write("Application", "AlphaBlend", (long)m_nAlphaBlend);
            oIni.Write("Application", "NotifyTime", m_nNotifyTime);
            
            oIni.Write("Application", "DefaultTerminal", m_nDefaultTerminalId);
            oIni.Write("Application", "DefaultPhoneNumber", m_sDefaultPhoneNum);
            
            oIni.Write("Application", "MainWidth", (long)m_nMainWidth);
            oIni.Write("Application", "MainHeight", (long)m_nMainHeight);

            oIni.Write("Application", "MainPositionX", (long)m_nMainPositionX);
            oIni.Write("Application", "MainPositionY", (long)m_nMainPositionY);  
            
            oIni.Write("Application", "MonitoringWidth", (long)m_nMonitoringWidth);
            oIni.Write("Application", "MonitoringHeight", (long)m_nMonitoringHeight);

            oIni.Write("Application", "MonitoringPositionX", (long)m_nMonitoringPositionX);
            oIni.Write("Application", "MonitoringPositionY", (long)m_nMonitoringPositionY);

            oIni.Write("Application", "isSelectLanguage", m_bIsSelectLanguage);
            oIni.Write("Application", "SelectLanguage",    m_sSelectLanguage);
            
            oIni.Write("Application", "IsShowPark", m_bIsShowPark);
            oIni.Write("Application", "IsShowFavorite", m_bIsShowFavorite);
            
            // Save Attendant Option
            oIni.Write("Attendant", "IsAutoMonitoringRun", m_bIsAutoMonitoringRun);
            oIni.Write("Attendant", "IsUseAutoServiceReady", m_bIsUseAutoServiceReady);
            oIni.Write("Attendant", "IsUseAutoAnswer", m_bIsUseAutoAnswer);
            oIni.Write("Attendant", "AutoAnswerWaitTime", m_nAutoAnswerWaitTime);
            oIni.Write("Attendant", "ParkGroupUpdateTime", m_nParkGroupUpdateTime);
            oIni.Write("Attendant", "QueueCallWaitNormalTime", m_nQueueCallWaitNormalTime);
            oIni.Write("Attendant", "QueueCallWaitAlertTime", m_nQueueCallWaitAlertTime);
            oIni.Write("Attendant", "QueueCallWaitWarningTime", m_nQueueCallWaitWarningTime);

            oIni.Write("Attendant", "MonitoringCallBusyNormalTime", m_nMonitoringCallBusyNormalTime);
            oIni.Write("Attendant", "MonitoringCallBusyAlertTime", m_nMonitoringCallBusyAlertTime);
            oIni.Write("Attendant", "MonitoringCallBusyWarningTime", m_nMonitoringCallBusyWarningTime);
            
            // Save IntraPublic AddressBook
            oIni.Write("AddressBook", "IntraPublicVersion", (long)m_nIntraPublicAddressVersion);
            oIni.Write("AddressBook", "IntraPublicId", m_sIntraPublicAddressId);      
            oIni.Write("AddressBook", "ExtraPublicId", m_sExtraPublicAddressId);      

            // Save External AddressBook
            oIni.Write("AddressBook", "ExternalPublicVersion", (long)m_nExternalPublicAddressVersion);      
        }
        
        /*―
        * Preference Presence Server의 정보를 실제 리스트에 넣는 과정
        * @param oServerList 설정 파일에 기록된 Presence Server 정보 리스트
        */
        public void SetPreferencePresenceServer(ArrayList oServerList)
        {
            // A null list is logged and ignored, leaving the current list and both cursors as they
            // were. An empty list, by contrast, clears everything.
            if (oServerList == null)
            {
                Logger.Info("UI", "Preference Presence Server 정보가 존재하지 않음");
                return;
            }

            // Replacing the list resets the try and keep-alive cursors to 0, so the next
            // getTryPresenceServer returns the first new entry and isPrimaryPresenceServer reports
            // true.
            m_oPresenceServerList.Clear();
            m_nPresenceServerIndex = 0;
            m_nKeepAlivePresenceServerIndex = 0;

            for (int i = 0; i < oServerList.Count; i++)
            {
                ServerItem PresenceServerItem = (ServerItem)oServerList[i];
                Logger.Debug("UI", "==== Presence Server IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "]");
                m_oPresenceServerList.Add(PresenceServerItem);
            }
        }

        /// <summary>
        /// Scans in list order and returns the first entry whose Status is Connected, whatever the
        /// try cursor points at. It returns null when the list is empty or nothing is connected.
        /// For example, statuses [NoTry, Connected, Connected] return the second entry.
        /// </summary>
        public ServerItem getActivePresenceServer()
        {
            if (m_oPresenceServerList == null)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oPresenceServerList.Count == 0)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }
                        
            ServerItem PresenceServerItem = null;
            for (int i = 0; i < m_oPresenceServerList.Count; i++)
            {
                PresenceServerItem = (ServerItem)m_oPresenceServerList[i];
                if (PresenceServerItem.Status == ServerStatus.Connected)
                {
                    Logger.Debug("UI", "==== Presence Server Index[" + m_nPresenceServerIndex + "] IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "] Status [" + PresenceServerItem.Status + "]");
                    return PresenceServerItem;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Advances the try cursor by one and wraps it to 0 past the end: with three servers, index
        /// 2 becomes 0. It only moves the cursor and logs the new entry, which getTryPresenceServer
        /// then returns. An empty list leaves the cursor unchanged.
        /// </summary>
        public void setTryNextPresenceServer()
        {
            if (m_oPresenceServerList == null)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return;
            }

            if (m_oPresenceServerList.Count == 0)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return;
            }

            m_nPresenceServerIndex++;

            if (m_nPresenceServerIndex >= m_oPresenceServerList.Count)
            {
                m_nPresenceServerIndex = 0;
            }

            ServerItem PresenceServerItem = (ServerItem)m_oPresenceServerList[m_nPresenceServerIndex];
            Logger.Debug("UI", "==== Presence Server Index[" + m_nPresenceServerIndex + "] IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "] Status [" + PresenceServerItem.Status + "]");
        }

        /// <summary>
        /// Returns the entry under the try cursor without advancing it, first pulling a cursor at
        /// or beyond Count back to 0. For example, cursor 3 on a list now holding 2 entries yields
        /// the first entry. It returns null on an empty list.
        /// </summary>
        public ServerItem getTryPresenceServer()
        {
            if (m_oPresenceServerList == null)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oPresenceServerList.Count == 0)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }

            if (m_nPresenceServerIndex >= m_oPresenceServerList.Count)
            {
                m_nPresenceServerIndex = 0;
            }

            ServerItem PresenceServerItem = (ServerItem)m_oPresenceServerList[m_nPresenceServerIndex];
            Logger.Debug("UI", "==== Presence Server Index[" + m_nPresenceServerIndex + "] IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "] Status [" + PresenceServerItem.Status + "]");

            return PresenceServerItem;
        }

        /// <summary>
        /// Returns the entry under the keep-alive cursor, first resetting that cursor to 0 when it
        /// is not below the try cursor. With the try cursor at 0, this always returns the first
        /// entry. setKeepAliveCheckNextPresenceServer is what moves the keep-alive cursor.
        /// </summary>
        public ServerItem getKeepAliveCheckPresenceServer()
        {
            if (m_oPresenceServerList == null)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oPresenceServerList.Count == 0)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }

            if (m_nKeepAlivePresenceServerIndex >= m_nPresenceServerIndex)
            {
                m_nKeepAlivePresenceServerIndex = 0;
            }

            ServerItem PresenceServerItem = (ServerItem)m_oPresenceServerList[m_nKeepAlivePresenceServerIndex];
            Logger.Debug("UI", "==== Presence Server Index[" + m_nKeepAlivePresenceServerIndex + "] IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "] Status [" + PresenceServerItem.Status + "]");

            return PresenceServerItem;
        }

        /// <summary>
        /// Advances the keep-alive cursor and wraps it at the list end, just as
        /// setTryNextPresenceServer does for the try cursor. For example, with two servers, cursor
        /// 1 becomes 0.
        /// </summary>
        public void setKeepAliveCheckNextPresenceServer()
        {
            if (m_oPresenceServerList == null)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return;
            }

            if (m_oPresenceServerList.Count == 0)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return;
            }

            m_nKeepAlivePresenceServerIndex++;

            if (m_nKeepAlivePresenceServerIndex >= m_oPresenceServerList.Count)
            {
                m_nKeepAlivePresenceServerIndex = 0;
            }

            ServerItem PresenceServerItem = (ServerItem)m_oPresenceServerList[m_nKeepAlivePresenceServerIndex];
            Logger.Debug("UI", "==== Presence Server Index[" + m_nPresenceServerIndex + "] IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "] Status [" + PresenceServerItem.Status + "]");
        }

        /// <summary>
        /// True only while the try cursor is 0, which is the first list entry. A new object, a list
        /// replacement and a wrap-around all make it true again.
        /// </summary>
        public bool isPrimaryPresenceServer()
        {
            if (m_nPresenceServerIndex == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes the status onto the entry under the try cursor. Entries marked Connected here are
        /// the ones getActivePresenceServer can return. An empty list is logged and left alone.
        /// </summary>
        public void setPresenceServerStatus(ServerStatus enStatus)
        {
            if (m_oPresenceServerList == null)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return;
            }

            if (m_oPresenceServerList.Count == 0)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return;
            }

            // Unlike getTryPresenceServer, this method does not pull the cursor back before
            // indexing, so the cursor must already lie within 0..Count-1.
            ServerItem PresenceServerItem = (ServerItem)m_oPresenceServerList[m_nPresenceServerIndex];
            PresenceServerItem.Status = enStatus;
            Logger.Info("UI", "==== Presence Server Index[" + m_nPresenceServerIndex + "] IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "] Status [" + PresenceServerItem.Status + "]");
        }

        /// <summary>
        /// Same lookup as getTryPresenceServer but without the wrap-back step, and it logs at Info
        /// rather than Debug level.
        /// </summary>
        public ServerItem getCurrentPresenceServer()
        {
            if (m_oPresenceServerList == null)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oPresenceServerList.Count == 0)
            {
                Logger.Info("UI", "Presence Server 정보가 존재하지 않음");
                return null;
            }

            ServerItem PresenceServerItem = (ServerItem)m_oPresenceServerList[m_nPresenceServerIndex];
            Logger.Info("UI", "==== Presence Server Index[" + m_nPresenceServerIndex + "] IP[" + PresenceServerItem.IP + "] Port[" + PresenceServerItem.PORT + "] Status [" + PresenceServerItem.Status + "]");

            return PresenceServerItem;
        }
        
        /// <summary>
        /// Replaces the call manager list and resets both of its cursors to 0. A null argument is
        /// logged and leaves everything unchanged, while an empty list clears it.
        /// </summary>
        public void SetPreferenceCallManagerServer(ArrayList oServerList)
        {
            if (oServerList == null)
            {
                Logger.Info("UI", "Preference Call Manager Server 정보가 존재하지 않음");
                return;
            }

            m_oCallManagerServerList.Clear();
            m_nCallManagerServerIndex = 0;
            m_nKeepAliveCallManagerServerIndex = 0;

            for (int i = 0; i < oServerList.Count; i++)
            {
                ServerItem CallManagerServerItem = (ServerItem)oServerList[i];
                Logger.Debug("UI", "==== Call Manager Server IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "]");
                m_oCallManagerServerList.Add(CallManagerServerItem);
            }
        }
        
        /// <summary>
        /// Matches entries by IP string only, ignoring the port, and copies IsActive onto each
        /// match it reaches. When the incoming server is active, the first match also gets Status
        /// NoTry and its index is returned at once. When it is inactive, every match is updated and
        /// -1 is returned. For example, list IPs [A, B] with oServer B active gives entry 1
        /// IsActive true and Status NoTry, and returns 1. A null argument returns -1.
        /// </summary>
        public int UpdatePreferenceCallManagerStatus(ServerItem oServer)
        {
            if (oServer == null)
            {
                Logger.Info("UI", "Update Preference Call Manager 정보가 존재하지 않음");
                return -1;
            }

            Logger.Debug("UI", "==== Call Manager IP[" + oServer.IP + "] Active["+oServer.IsActive+"]");
            for (int i = 0; i < m_oCallManagerServerList.Count; i++)
            {
                ServerItem CallManagerServerItem = (ServerItem)m_oCallManagerServerList[i];
                // String == compares contents, so two separate string objects holding the same
                // address still match.
                if (CallManagerServerItem.IP == oServer.IP)
                {
                    CallManagerServerItem.IsActive = oServer.IsActive;
                    if (oServer.IsActive == true)
                    {
                        CallManagerServerItem.Status = ServerStatus.NoTry;
                        return i;
                    }
                }               
            }

            return -1;
        }

        /// <summary>
        /// Direct access to the try cursor with no range check. getTryCallManagerServer wraps
        /// values at or above Count back to 0, but setCallManagerServerStatus and
        /// getCurrentCallManagerServer use the value as is, so a value outside 0..Count-1 makes the
        /// ArrayList indexer throw there.
        /// </summary>
        public int CurrentCallManagerIndex
        {
            get { return m_nCallManagerServerIndex; }
            set { m_nCallManagerServerIndex = value; }
        }

        /// <summary>
        /// First Connected entry in list order, independent of the try cursor. It returns null on
        /// an empty list or when no entry is Connected.
        /// </summary>
        public ServerItem getActiveCallMangerServer()
        {
            if (m_oCallManagerServerList == null)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oCallManagerServerList.Count == 0)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            ServerItem CallManagerServerItem = null;
            for (int i = 0; i < m_oCallManagerServerList.Count; i++)
            {
                CallManagerServerItem = (ServerItem)m_oCallManagerServerList[i];
                if (CallManagerServerItem.Status == ServerStatus.Connected)
                {
                    Logger.Debug("UI", "==== Call Manager Server Index[" + m_nCallManagerServerIndex + "] IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "] Status [" + CallManagerServerItem.Status + "]");
                    return CallManagerServerItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Advances the call manager try cursor with wrap. For example, with two servers, index 1
        /// becomes 0. An empty list leaves the cursor unchanged.
        /// </summary>
        public void setTryNextCallManagerServer()
        {
            if (m_oCallManagerServerList == null)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return;
            }

            if (m_oCallManagerServerList.Count == 0)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return;
            }

            m_nCallManagerServerIndex++;

            if (m_nCallManagerServerIndex >= m_oCallManagerServerList.Count)
            {
                m_nCallManagerServerIndex = 0;
            }

            ServerItem CallManagerServerItem = (ServerItem)m_oCallManagerServerList[m_nCallManagerServerIndex];
            Logger.Debug("UI", "==== Call Manager Server Index[" + m_nPresenceServerIndex + "] IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "] Status [" + CallManagerServerItem.Status + "]");
        }

        /// <summary>
        /// Returns the entry under the call manager try cursor, first bringing a cursor at or
        /// beyond Count back to 0. It returns null on an empty list.
        /// </summary>
        public ServerItem getTryCallManagerServer()
        {
            if (m_oCallManagerServerList == null)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oCallManagerServerList.Count == 0)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            if (m_nCallManagerServerIndex >= m_oCallManagerServerList.Count)
            {
                m_nCallManagerServerIndex = 0;
            }

            ServerItem CallManagerServerItem = (ServerItem)m_oCallManagerServerList[m_nCallManagerServerIndex];
            Logger.Debug("UI", "==== Call Manager Server Index[" + m_nCallManagerServerIndex + "] IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "] Status [" + CallManagerServerItem.Status + "]");

            return CallManagerServerItem;
        }

        /// <summary>
        /// Returns the entry under the call manager keep-alive cursor, first resetting that cursor
        /// to 0 when it is not below the try cursor.
        /// </summary>
        public ServerItem getKeepAliveCheckCallManagerServer()
        {
            if (m_oCallManagerServerList == null)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oCallManagerServerList.Count == 0)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            if (m_nKeepAliveCallManagerServerIndex >= m_nCallManagerServerIndex)
            {
                m_nKeepAliveCallManagerServerIndex = 0;
            }

            ServerItem CallManagerServerItem = (ServerItem)m_oCallManagerServerList[m_nKeepAliveCallManagerServerIndex];
            Logger.Debug("UI", "==== Call Manager Server Index[" + m_nKeepAliveCallManagerServerIndex + "] IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "] Status [" + CallManagerServerItem.Status + "]");

            return CallManagerServerItem;
        }

        /// <summary>
        /// Advances the call manager keep-alive cursor and wraps it to 0 at the list end. The try
        /// cursor is untouched.
        /// </summary>
        public void setKeepAliveCheckNextCallManagerServer()
        {
            if (m_oCallManagerServerList == null)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return;
            }

            if (m_oCallManagerServerList.Count == 0)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return;
            }

            m_nKeepAliveCallManagerServerIndex++;

            if (m_nKeepAliveCallManagerServerIndex >= m_oCallManagerServerList.Count)
            {
                m_nKeepAliveCallManagerServerIndex = 0;
            }

            ServerItem CallManagerServerItem = (ServerItem)m_oCallManagerServerList[m_nKeepAliveCallManagerServerIndex];
            Logger.Debug("UI", "==== Call Manager Server Index[" + m_nCallManagerServerIndex + "] IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "] Status [" + CallManagerServerItem.Status + "]");
        }

        /// <summary>
        /// True only while the call manager try cursor is 0, including after
        /// CurrentCallManagerIndex is set to 0.
        /// </summary>
        public bool isPrimaryCallManagerServer()
        {
            if (m_nCallManagerServerIndex == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Records the status on the entry under the call manager try cursor, indexing without any
        /// wrap. getActiveCallMangerServer returns entries that were marked Connected here.
        /// </summary>
        public void setCallManagerServerStatus(ServerStatus enStatus)
        {
            if (m_oCallManagerServerList == null)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return;
            }

            if (m_oCallManagerServerList.Count == 0)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return;
            }

            ServerItem CallManagerServerItem = (ServerItem)m_oCallManagerServerList[m_nCallManagerServerIndex];
            CallManagerServerItem.Status = enStatus;
            Logger.Info("UI", "==== Call Manager Server Index[" + m_nCallManagerServerIndex + "] IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "] Status [" + CallManagerServerItem.Status + "]");
        }

        /// <summary>
        /// Returns the entry under the call manager try cursor without wrapping or advancing it. It
        /// returns null on an empty list, and the cursor must already be within range.
        /// </summary>
        public ServerItem getCurrentCallManagerServer()
        {
            if (m_oCallManagerServerList == null)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            if (m_oCallManagerServerList.Count == 0)
            {
                Logger.Info("UI", "Call Manager Server 정보가 존재하지 않음");
                return null;
            }

            ServerItem CallManagerServerItem = (ServerItem)m_oCallManagerServerList[m_nCallManagerServerIndex];
            Logger.Info("UI", "==== Call Manager Server Index[" + m_nCallManagerServerIndex + "] IP[" + CallManagerServerItem.IP + "] Port[" + CallManagerServerItem.PORT + "] Status [" + CallManagerServerItem.Status + "]");
            return CallManagerServerItem;
        }
        #endregion
    }
    
}
