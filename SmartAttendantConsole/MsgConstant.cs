/*
 * Gathers the text names used for command messages as public static string fields, sorted into
 * sections such as login, soft keys, forwarding, calls, parking, conferences, address book,
 * presence, user and group administration, voice mail, short messages and service status. Three
 * values name the kind of a message (Request, Response, Notify), and the rest name the message
 * itself. The fields are neither const nor readonly, so any code can reassign them at run time. A
 * few values do not follow the word order of their field names, and the service-ready value
 * repeats the SELDALIO_ prefix inside the string, so read the value rather than guessing it from
 * the name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;

using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
	// Define SELDALIO command Message
	public class MsgConstant
	{		
		// Message Type
		public static string SELDALIO_CMD_TYPE_TEXT_REQUEST = "Request";
		public static string SELDALIO_CMD_TYPE_TEXT_RESPONSE = "Response";
		public static string SELDALIO_CMD_TYPE_TEXT_NOTIFY = "Notify";

		// Login Message
		public static string SELDALIO_MSG_LOGIN = "Login";
		public static string SELDALIO_MSG_LOGOUT = "Logout";
		public static string SELDALIO_MSG_FORCELOGOUT = "ForceLogout";
		public static string SELDALIO_MSG_UNREGISTER = "UnRegister";

		// SoftKey Message
		public static string SELDALIO_MSG_SOFTKEY_TEMPLATE = "SoftKeyTemplate";
		/// <summary>
		/// The soft key values share the SoftKey prefix, with Template, Set or Description after
		/// it.
		/// </summary>
		public static string SELDALIO_MSG_SOFTKEY_SET = "SoftKeySet";
		public static string SELDALIO_MSG_SOFTKEY_DESCRIPTION = "SoftKeyDescription";

		// Forward Message
		public static string SELDALIO_MSG_FORWARD_INFO = "ForwardInfo";
		public static string SELDALIO_MSG_FORWARD_SET = "ForwardSet";

		// Call Waiting Message
		public static string SELDALIO_MSG_CALL_WAITING = "CallWaiting";
		public static string SELDALIO_MSG_CALL_WAITING_SET = "CallWatingSet";

		// Password Message
		public static string SELDALIO_MSG_LOGIN_PASSWORD_SET = "LoginPasswordSet";
		public static string SELDALIO_MSG_VOICEMAIL_PASSWORD_SET = "VoiceMailPasswordSet";

		// Personal Profile
		public static string SELDALIO_MSG_PROFILE_INFO = "ProfileInfo";
		public static string SELDALIO_MSG_PROFILE_SET = "ProfileSet";

		// User Photo
		public static string SELDALIO_MSG_USER_PHOTO_INFO = "UserPhotoInfo";
		/// <summary>
		/// This value puts the verb first (SetUserPhoto), while the Info value above starts with
		/// UserPhoto; most other Set values end in Set, as ForwardSet and ProfileSet do.
		/// </summary>
		public static string SELDALIO_MSG_SET_USER_PHOTO = "SetUserPhoto";

		// Dial
		public static string SELDALIO_MSG_DIAL = "Dial";

		// Call Status
		public static string SELDALIO_MSG_CALL_INFO = "CallInfo";
		public static string SELDALIO_MSG_CALL_STATE_INFO = "CallStateInfo";

		// Recent Call
		public static string SELDALIO_MSG_RECENT_CALL_INFO = "RecentCallInfo";

		// Device Status
		public static string SELDALIO_MSG_DEVICE_STATUS_NOTIFY = "DeviceStatusNotify";

		// Display Text
		public static string SELDALIO_MSG_DISPLAY_TEXT = "DisplayText";

		// SoftKey Event
		public static string SELDALIO_MSG_SOFTKEY_EVENT = "SoftKeyEvent";
		/// <summary>
		/// SelectSoftKeys reverses the order used by SoftKeyEvent, with the verb first and the noun
		/// in the plural.
		/// </summary>
		public static string SELDALIO_MSG_SELECT_SOFTKEYS = "SelectSoftKeys";

		// Prompt Dialog
		public static string SELDALIO_MSG_PROMPT = "Prompt";
		public static string SELDALIO_MSG_PROMPT_CANCEL_NOTIFY = "PromptCancelNotify";

		// Action Request
		public static string SELDALIO_MSG_ACTION_DESCRIPT = "ActionDescript";
		public static string SELDALIO_MSG_ACTION_REQUEST = "ActionRequest";

		// Parked Pickup
		public static string SELDALIO_MSG_PARKED_PICKUP = "ParkedPickup";

		// Park Call List
		public static string SELDALIO_MSG_PARK_CALL_LIST = "ParkCallList";

		// Park Group List
		public static string SELDALIO_MSG_PARK_GROUP_LIST = "ParkGroupList";

		// Group Park
		public static string SELDALIO_MSG_GROUP_PARK = "GroupPark";

		// Group Park Call Pickup
		public static string SELDALIO_MSG_GROUP_PARK_CALL_PICKUP = "GroupParkCallPickup";

		// Indicator
		public static string SELDALIO_MSG_DISPLAY_INDICATOR = "DisplayIndicator";

		// Call Indication
		public static string SELDALIO_MSG_CALL_INDICATION = "CallIndication";

		// Forward Call Notify
		public static string SELDALIO_MSG_FORWARD_CALL_NOTIFY = "ForwardCallNotify";

		// Conference
		public static string SELDALIO_MSG_CONFERENCE_START = "ConferenceStart";
		/// <summary>
		/// The conference values cover starting a conference, listing conferences and participants,
		/// and per-party changes; each Change value names the property that it changes.
		/// </summary>
		public static string SELDALIO_MSG_CONFERENCE_LIST_INFO = "ConferenceListInfo";
		public static string SELDALIO_MSG_PARTICIPANT_LIST = "ParticipantList";
		public static string SELDALIO_MSG_REMOVE_PARTICIPANT = "RemoveParticipant";
		public static string SELDALIO_MSG_SET_CHAIR = "SetChair";
		public static string SELDALIO_MSG_ASSIGN_FLOOR = "AssignFloor";
		public static string SELDALIO_MSG_CHANGE_CONFERENCE_LAYOUT = "ChangeConferenceLayout";
		public static string SELDALIO_MSG_CHANGE_PARTY_MUTE = "ChangePartyMute";
		public static string SELDALIO_MSG_CHANGE_PARTY_POSITION = "ChangePartyPosition";
		public static string SELDALIO_MSG_CHANGE_PARTY_USERCLASS = "ChangePartyUserClass";

		// Address Book
		public static string SELDALIO_MSG_ADDRESS_LIST = "AddressList";
		public static string SELDALIO_MSG_ADDRESS_LIST_VERSION = "AddressListVersion";
		public static string SELDALIO_MSG_ADDRESS_BOOK_UPDATE_NOTIFY = "AddressBookUpdateNotify";

		// Presence
		public static string SELDALIO_MSG_PRESENCE_INFO = "PresenceInfo";
		public static string SELDALIO_MSG_PRESENCE_UPDATE = "PresenceUpdate";
		public static string SELDALIO_MSG_PRESENCE_NOTIFY = "PresenceNotify";
		public static string SELDALIO_MSG_ADDRESS_PRESENCE_NOTIFY = "AddressPresenceNotify";
		/// <summary>
		/// The value puts All first ("AllPresence"), while the field name puts PRESENCE first; the
		/// two fields below reverse their order in the same way.
		/// </summary>
		public static string SELDALIO_MSG_PRESENCE_ALL = "AllPresence";
		public static string SELDALIO_MSG_PRESENCE_ALL_USER = "AllUserPresence";
		public static string SELDALIO_MSG_PRESENCE_ALL_ADDRESS = "AllAddressPresence";

		// Group Message
		public static string SELDALIO_MSG_GROUP_ADD ="GroupAdd";
		public static string SELDALIO_MSG_GROUP_MODIFY ="GroupModify";
		public static string SELDALIO_MSG_GROUP_DELETE ="GroupDelete";

		// User Message
		public static string SELDALIO_MSG_USER_SEARCH ="UserSearch";
		/// <summary>
		/// User and group values put the noun before the verb, as UserAdd or GroupDelete do, in the
		/// same order as the field names.
		/// </summary>
		public static string SELDALIO_MSG_USER_ADD ="UserAdd";
		public static string SELDALIO_MSG_USER_MODIFY ="UserModify";
		public static string SELDALIO_MSG_USER_DELETE ="UserDelete";
		/// <summary>
		/// UserGroupModify is a separate value from both UserModify and GroupModify.
		/// </summary>
		public static string SELDALIO_MSG_USERGROUP_MODIFY = "UserGroupModify";

		// Transfer Public to Private Address
		public static string SELDALIO_MSG_FROM_PUBLICADDRESS_TO_PRIVATEADDRESS ="FromPublicAddressToPrivateAddress";

		// Voice Mail
		public static string SELDALIO_MSG_MESSAGE_SUMMARY_INFO = "MessageSummaryInfo";
		/// <summary>
		/// MessageSummaryInfo and TotalMessageList contain no VoiceMail word in their values, even
		/// though they sit in the voice mail section.
		/// </summary>
		public static string SELDALIO_MSG_TOTAL_MESSAGE_LIST = "TotalMessageList";
		public static string SELDALIO_MSG_VOICEMAIL_LIST = "VoiceMailList";
		public static string SELDALIO_MSG_VOICEMAIL_ACTION = "VoiceMailAction";
		public static string SELDALIO_MSG_FORWARD_VOICEMAIL = "ForwardVoiceMail";
		public static string SELDALIO_MSG_NEW_VOICEMAIL_NOTIFY = "NewVoiceMailNotify";

		// Short Message
		public static string SELDALIO_MSG_SHORT_MESSAGE_LIST = "ShortMessageList";
		/// <summary>
		/// The short message values follow the voice mail ones, with a list, an action, a forward
		/// and a new-item notify, and add Send and Read.
		/// </summary>
		public static string SELDALIO_MSG_SHORT_MESSAGE_SEND = "ShortMessageSend";
		public static string SELDALIO_MSG_SHORT_MESSAGE_ACTION = "ShortMessageAction";
		public static string SELDALIO_MSG_SHORT_MESSAGE_READ = "ShortMessageRead";
		public static string SELDALIO_MSG_FORWARD_SHORT_MESSAGE = "ForwardShortMessage";
		public static string SELDALIO_MSG_NEW_SHORT_MESSAGE_NOTIFY = "NewShortMessageNotify";

		// Keep Alive
		public static string SELDALIO_MSG_KEEP_ALIVE = "KeepAlive";

		// Announce Service ready
		public static string SELDALIO_MSG_SERVICE_SERVICE_READY_NOTIFY = "SELDALIO_ServiceReadyNotify";

		// Preference
		public static string SELDALIO_MSG_PSPREFERENCE = "PSPreference";

		// CM Notify Message
		public static string SELDALIO_MSG_CMSTATUSUPDATE_NOTIFY = "CMStatusUpdate";
		/// <summary>
		/// The field names for this value and the one above end in NOTIFY, but the values drop that
		/// suffix and are just CMStatusUpdate and CMPreferenceUpdate.
		/// </summary>
		public static string SELDALIO_MSG_CMPREFERENCEUPDATE_NOTIFY = "CMPreferenceUpdate";
	}
}
