/*
 * Immutable holders for requests. RequestMsg pairs a command name, a message id and a requester id
 * with a payload typed only as object. Each ReqInfo class bundles the parameters of one operation
 * on short messages, voice mail, presence, groups or users. Every field is set once in a
 * constructor and exposed through get-only properties, so an instance cannot change after it is
 * built. Nothing here links a command name to a payload class, so whoever reads Message has to
 * cast it to the class that was stored.
 */
using System;
using SmartAttendantConsole;

namespace SmartAttendantConsole.SELDALIO
{
	/// <summary>
	/// Envelope around one request; the payload is stored as given, with no check of its type and
	/// no check for null.
	/// </summary>
	public class RequestMsg
	{
		protected uint m_nMsgId;
		protected uint m_nRequester;
		/// <summary>
		/// The constructor always overwrites these initial values, so passing null yields a null
		/// property rather than an empty string; the same holds for the initial values in every
		/// class below.
		/// </summary>
		protected string m_sCmdName = string.Empty;
		protected object m_oRequestMsg;

		public RequestMsg(  String sCmdName,
							uint nMsgId, 
							uint nRequester,
							object oRequestMsg)
		{
			m_sCmdName = sCmdName;
			m_nMsgId = nMsgId;
			m_nRequester = nRequester;
			m_oRequestMsg = oRequestMsg;
		}

		public string CmdName
		{
			get { return m_sCmdName; }
		}

		public uint MessageId
		{
			get	{ return m_nMsgId; }
		}

		public uint Requester
		{
			get { return m_nRequester; }
		}

		public object Message
		{
			get { return m_oRequestMsg; }
		}
	}

	//
	// message action requests
	//
	public class ReqInfoShortMessageAction
	{
		/// <summary>
		/// The message id is held as a string and passed through unchanged; the action comes from
		/// Data.MsgActions, the same enumeration ReqInfoVoiceMailAction uses.
		/// </summary>
		private string m_nMessageId = string.Empty;
		private Data.MsgActions m_enMsgAction;


		public ReqInfoShortMessageAction(string nMessageId, SmartAttendantConsole.Data.MsgActions enMsgAction)
		{
			m_nMessageId = nMessageId;
			m_enMsgAction = enMsgAction;
		}

		public string MessageId
		{
			get { return m_nMessageId; }
		}

		public Data.MsgActions Action
		{
			get { return m_enMsgAction; }
		}
	}


	//
	// short message read request
	//
	public class ReqInfoShortMessageRead
	{
		private string m_nMessageId = string.Empty;
		/// <summary>
		/// Pairs a message id with the read type to apply, and returns both exactly as given.
		/// </summary>
		private Data.MsgReadTypes	m_enMsgReadType;

		public ReqInfoShortMessageRead(String nMessageId, SmartAttendantConsole.Data.MsgReadTypes enMsgReadType)
		{
			m_nMessageId = nMessageId;
			m_enMsgReadType = enMsgReadType;
		}

		public string MessageId
		{
			get { return m_nMessageId; }
		}

		public Data.MsgReadTypes ReadType
		{
			get { return m_enMsgReadType; }
		}
	}


	//
	// message action request
	//
	public class ReqInfoVoiceMailAction
	{
		private string m_sMessageId = string.Empty;
		private Data.MsgActions m_enMsgAction;


		public ReqInfoVoiceMailAction(String sMessageId, SmartAttendantConsole.Data.MsgActions enMsgAction)
		{
			m_sMessageId = sMessageId;
			m_enMsgAction = enMsgAction;
		}

		public string MessageId
		{
			get { return m_sMessageId; }
		}

		public Data.MsgActions Action
		{
			get { return m_enMsgAction; }
		}
	}


		//
		// presence update indication
		//
		public class ReqInfoPresenceUpdate
		{
			/// <summary>
			/// Offline is only the initial value; the constructor replaces it with the status
			/// passed in.
			/// </summary>
			private Data.UserStatus m_enUserStatus = Data.UserStatus.Offline;
			private String m_sDisplayName = String.Empty;

			public ReqInfoPresenceUpdate(Data.UserStatus enStatus, String sDisplayName)
			{
				m_enUserStatus = enStatus;
				m_sDisplayName = sDisplayName;
			}

			public Data.UserStatus UpdateStatus
			{
				get { return m_enUserStatus; }
			}

			public String UpdateDisplayName
			{
				get { return m_sDisplayName; }
			}
		}

		//
		// Add group
		//
		public class ReqInfoGroupAdd
		{
			private String m_sGroupName = string.Empty;
			/// <summary>
			/// IntraPrivate is likewise replaced by the list type the constructor receives.
			/// </summary>
			private Data.ListTypes m_enListType = Data.ListTypes.IntraPrivate;

			public ReqInfoGroupAdd(String sGroupName, Data.ListTypes enListType)
			{
				m_sGroupName = sGroupName;
				m_enListType = enListType;
			}

			public String GroupName
			{
				get
				{
					return m_sGroupName;
				}
			}

			public Data.ListTypes ListType
			{
				get
				{
					return m_enListType;
				}
			}
		}

		//
		// Modify group
		//
		public class ReqInfoGroupModify
		{
			private String m_sGroupId = string.Empty;
			/// <summary>
			/// GroupId names the group, and NewGroupName holds its replacement name, within the
			/// list kind given by ListType.
			/// </summary>
			private String m_sNewGroupName = string.Empty;
			private Data.ListTypes m_enListType = Data.ListTypes.IntraPrivate;

			public ReqInfoGroupModify(String sGroupId, String sNewGroupName, Data.ListTypes enListType)
			{
				m_sGroupId = sGroupId;
				m_sNewGroupName = sNewGroupName;
				m_enListType = enListType;
			}

			public String GroupId
			{
				get
				{
					return m_sGroupId;
				}
			}

			public String NewGroupName
			{
				get
				{
					return m_sNewGroupName;
				}
			}

			public Data.ListTypes ListType
			{
				get
				{
					return m_enListType;
				}
			}
		}


	//
	// Move user from public to private directory
		//
	public class ReqInfoFromPublicAddressToPrivateAddress
	{
		/// <summary>
		/// These fields have no initializer, so they start as null before the constructor assigns
		/// them, and they stay null when null is passed in.
		/// </summary>
		private String m_sUserId;
		private String m_sPrivateGroupId;

		public ReqInfoFromPublicAddressToPrivateAddress(String sUserId, String sPrivateGroupId)
		{
			m_sUserId = sUserId;
			m_sPrivateGroupId = sPrivateGroupId;
		}

		public String UserId
		{
			get { return m_sUserId; }
		}

		public String PrivateGroupId
		{
			get { return m_sPrivateGroupId; }
		}

	}

		//
		// Delete group
		//
		public class ReqInfoGroupDelete
		{
			private String m_sGroupId = string.Empty;
			private Data.ListTypes m_enListType = Data.ListTypes.IntraPrivate;

			public ReqInfoGroupDelete(String sGroupId, Data.ListTypes enListType)
			{
				m_sGroupId = sGroupId;
				m_enListType = enListType;
			}

			public String GroupId
			{
				get
				{
					return m_sGroupId;
				}
			}

			public Data.ListTypes ListType
			{
				get
				{
					return m_enListType;
				}
			}
		}

		//
		// Delete user
		//
		public class ReqInfoUserDelete
		{
			private String m_sUserId = string.Empty;
			private String m_sGroupId = string.Empty;
			private Data.ListTypes m_enListType = Data.ListTypes.IntraPrivate;

			public ReqInfoUserDelete( String sUserId,  
				String sGroupId,
										Data.ListTypes enListType)
			{
				m_sUserId = sUserId;
				m_sGroupId = sGroupId;
				m_enListType = enListType;
			}

			public String UserId
			{
				get
				{
					return m_sUserId;
				}
			}

			public String GroupId
			{
				get
				{
					return m_sGroupId;
				}
			}

			public Data.ListTypes ListType
			{
				get
				{
					return m_enListType;
				}
			}
		}


		//
		// Move user
		//
		public class ReqInfoUserMove
		{
			/// <summary>
			/// The move names one user and two groups; nothing here checks that the source and
			/// target groups differ or that the user belongs to the source group.
			/// </summary>
			private String m_sTargetUserId = string.Empty;
			private String m_sSourceGroupId = string.Empty;
			private String m_sTargetGroupId = string.Empty;
			private Data.ListTypes m_enListType = Data.ListTypes.IntraPrivate;

			public ReqInfoUserMove(String sTargetUserId, 
					String sSourceGroupId, 
					String sTargetGroupId, 
					Data.ListTypes enListType)
			{
				m_sTargetUserId = sTargetUserId;
				m_sSourceGroupId = sSourceGroupId;
				m_sTargetGroupId = sTargetGroupId;
				m_enListType = enListType;
			}

			public String TargetUserId
			{
				get
				{
					return m_sTargetUserId;
				}
			}

			public String SourceGroupId
			{
				get
				{
					return m_sSourceGroupId;
				}
			}

			public String TargetGroupId
			{
				get
				{
					return m_sTargetGroupId;
				}
			}

			public Data.ListTypes ListType
			{
				get
				{
					return m_enListType;
				}
			}
		}

}
