using System;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// SELDALIOCmdTypes에 대한 정보를 다룬다.
	/// </summary>
	public enum SELDALIOCmdTypes
	{
		/// <summary>
		/// 상대방쪽에서 요청할 경우
		/// </summary>
		Request,
		Response,
		Notify
	}

	/// <summary>
	/// BoxTypes에 대한 정보를 다룬다.
	/// </summary>
	public enum BoxTypes
	{
		/// <summary>
		/// None is 0, so it is the default value.
		/// </summary>
		None,
		/// <summary>
		/// 받은편지함. 새로운메세지가 저장됨.
		/// </summary>
		Inbox,
		/// <summary>
		/// 보관편지함. 새로운 메세지가 저장됨. (...본 아주 재미있게 본 메시지)
		/// </summary>
		Save,
		/// <summary>
		/// 휴지통.
		/// </summary>
		Trash	
	}

	/// <summary>
	/// 메시지가 가지는 타입. 음성,글자,비디오 타입.
	/// </summary>
	public enum MsgTypes
	{
		Voice = 0,
		Short,
		/// <summary>
		/// None sits at 2, so default(MsgTypes) is Voice, not None.
		/// </summary>
		None,
		Video
	}

	/// <summary>
	/// 메시지에 수행하는 액션.
	/// </summary>
	public enum MsgActions
	{
		None,
		Play,
		Delete,
		Save,
		Forward
	}

	/// <summary>
	/// Read 유형
	/// </summary>
	public enum MsgReadTypes
	{
		Normal,
		Forward,
		Save
	}


	/// <summary>
	/// PhoneType에 대한 정보를 다룬다.
	/// </summary>
	public enum PhoneType
	{
		Internal,
		External,
		Mobile
	}

		
	/// <summary>
	//  검색 주체.
	/// </summary>
	public enum SearchFroms
	{
		MessengerPrvUser,
		MessengerPubUser,
		MessengerPrvAddress,
		MessengerPubAddress,
		Outlook,
		OutlookExpress,
		RecentCall
	}

	/// <summary>
	/// 검색 방식. 이름, 전화번호.
	/// </summary>
	public enum SearchModes
	{
		Name,
		Address,
		Mobile
	}


	/// <summary>
	/// 추가할 타입.
	/// </summary>
	public enum AddTypes
	{
		User,
		Group
	}

	/// <summary>
	/// 리스트 타입
	/// </summary>
	public enum ListTypes
	{
		IntraPublic,
		IntraPrivate,
		ExtraPublic,
		ExtraPrivate,
		AllAddressBook
	}

	/// <summary>
	/// Form 상태
	/// </summary>
	public enum FormState
	{
		Normal,
		Minimized,
		Maximized,
		Tray,
		Hide
	}

	/// <summary>
	/// Form 배치 타입
	/// </summary>
	public enum FormLayout
	{
		Horizontal,
		Vertical,
		Cascade
	}

	/// <summary>
	/// 설정 Tab 종류
	/// </summary>
	public enum ConfigTabTypes
	{
		General,
		Call,
		Attendant,
		Monitoring,
		Privacy,
		CallManager,
		PresenceServer
	}

	/// <summary>
	/// 주소록 세션 디테일 보기
	/// </summary>
	public enum AddressOption
	{
		/// <summary>
		/// Explicit, non-consecutive values. A new member without its own value takes the previous
		/// one plus 1.
		/// </summary>
		Call_Type = 1000,
		Peer_Address = 1010,
		Peer_FirstName = 1011,
		Peer_LastName = 1012,
		Peer_TerminalType = 1020
	}


	/// <summary>
	/// 콘솔 접속 상태에 대한 정보를 다룬다.
	/// </summary>
	public enum AttendantStatusTypes
	{
		AttendantSeriveOn,
		AttendantServiceOff,
		CMOn,
		CMOff,
		PSOn,
		PSOff
	}

	/// <summary>
	/// 콘솔의 대기호 목록 상태에 대한 정보를 다룬다.
	/// </summary>
	public enum QueueCallStatus
	{
		/// <summary>
		/// These values are image indices. AddQueueCallRow and ChangeStatusIcon use them directly,
		/// plus 3 for a selected call, so reordering or adding members changes the icon shown.
		/// </summary>
		Normal = 0,
		Alert = 1,
		Warning = 2
	}

	/// <summary>
	/// 콘솔의 파크호 상태에 대한 정보를 다룬다.
	/// </summary>
	public enum ParkCallStatus
	{
		Normal = 0,
		Alert = 1,
		Warning = 2
	}

	/// <summary>
	/// 콘솔의 파크 그룹 상태에 대한 정보를 다룬다.
	/// </summary>
	public enum ParkGroupStatus
	{
		Normal = 0,
		Alert = 1,
		Warning = 2
	}


	/// <summary>
	/// 모니터링 창을 띄웠을 시 퀴에 있는 전화 목록 분류
	/// </summary>
	public enum QueueViewType
	{
		/// <summary>
		/// All is 0, so a new QueueCallListManager shows every call until a view type is set.
		/// </summary>
		All = 0,
		Internal,
		External
	}

	/// <summary>
	/// 콘솔 참여 상황
	/// </summary>
	public enum MonitoringStatus
	{
		Idle,
		Busy_Normal,
		Busy_Alert,
		Busy_Warning
	}

	/// <summary>
	/// 대기호 목록 타입
	/// </summary>
	public enum  QueueCallType
	{
		/// <summary>
		/// Internal 0 and External 1 pick the type icon, plus 2 when selected. AddQueueCall maps
		/// every call that is not External to Internal.
		/// </summary>
		Internal,
		External
	}

	/// <summary>
	/// 폼 리사이징시 사용되는 부분
	/// </summary>
	public enum ResizeType
	{
		NONE,
		LEFT_TOP_CORNER,
		RIGHT_TOP_CORNER,
		LEFT_BOTTOM_CORNER,
		RIGHT_BOTTOM_CORNER,
		TOP,
		LEFT,
		RIGHT,
		BOTTOM
	}


	/// <summary>
	/// 서버와 의 접속 상태를 나타냄.
	/// </summary>
	public enum ServerStatus
	{
		/// <summary>
		/// Disconnect is 0 and so is the default value.
		/// </summary>
		Disconnect = 0,
		Connected,
		Fail,
		Trying,
		NoTry
	}

	/// <summary>
	/// 서버의 종류를 나타냄.
	/// </summary>
	public enum ServerType
	{
		Call_Manager = 0,
		Presence_Server,
		Media_Server
	}

	/// <summary>
	/// 미디어 파일의 종류
	/// </summary>
	public enum MediaFileType
	{
		Audio,
		Video
	}

	/// <summary>
	/// 미디어 서비스 모드
	/// </summary>
	public enum MediaServiceMode
	{
		Sequence,
		Random,
		Custom
	}	

}
