/*
 * Holds one call waiting in a queue: the caller id, names, address, queue type and status, and the
 * moment the call started waiting, which is taken from the CallIndicationItem it wraps. That wait
 * time drives both the elapsed-seconds display and the IComparable ordering, so sorting a list of
 * these puts the longest-waiting call first.
 */
using System;
namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// QueueCallItem에 대한 요약 설명입니다.
	/// </summary>
	public class QueueCallItem : IComparable //큐에 쌓이는 콜에 대한 정보
	{
		#region 멤버 변수 -----------------------------------------------------
		private QueueCallStatus m_enStatus								;
		private QueueCallType	m_enCallType							;

		private CallIndicationItem	m_oCallIndication					; // 수신전화에 대한 정보
		private bool			m_isSelect								;

		private int				m_nCallId		= -1					;
		private string			m_sFirstName	= string.Empty			;
		private string			m_sLastName		= string.Empty			;
		private string			m_sAddress		= string.Empty			;
		/// <summary>
		/// Initialized to the current time, but the constructor always overwrites it with the
		/// indication's WaitTime.
		/// </summary>
		private DateTime		m_oWaitTime		= DateTime.Now			;
		#endregion ------------------------------------------------------------


		#region 생성자 --------------------------------------------------------
		public QueueCallItem(int nCallId, string sFirstName, string sLastName, string sAddress, QueueCallType enCallType, CallIndicationItem oCallIndication)
		{
			m_nCallId		= nCallId				;
			m_sAddress		= sAddress				;
			m_sFirstName	= sFirstName			;
			m_sLastName		= sLastName				;					

			m_enStatus = QueueCallStatus.Normal	;
			m_enCallType = enCallType				;

			// oCallIndication is dereferenced here, so a null indication throws
			// NullReferenceException before the item is built.
			m_oWaitTime		= oCallIndication.WaitTime	;			

			m_oCallIndication = oCallIndication		;
		}
		#endregion ------------------------------------------------------------

		#region 프로퍼티 ------------------------------------------------------
		public bool		isSelect
		{
			get	{ return m_isSelect;}
			set	{ m_isSelect = value; }
		}
		public int		CallId
		{
			get { return m_nCallId; }
			set {  m_nCallId = value; }
		}
		
		public string	FirstName
		{
			get { return m_sFirstName; }
			set {  m_sFirstName = value; }
		}
		
		public string	LastName
		{
			get { return m_sLastName; }
			set {  m_sLastName = value; }
		}		

		public string	Address
		{
			get { return m_sAddress; }
			set {  m_sAddress = value; }
		}		

		public string	WaitTimeString
		{
			get { return m_oWaitTime.ToString("HH:mm:ss"); }
			// Only a time of day is parsed, so the date part becomes the current date. The current
			// culture is used because the provider is null, and text not in HH:mm:ss form throws
			// FormatException.
			set { m_oWaitTime = DateTime.ParseExact(value,"HH:mm:ss", null); }
		}
		
		public DateTime	WaitTime
		{
			get { return m_oWaitTime; }
			set {  m_oWaitTime = value; }
		}		
		
		public int		WaitElapseTime
		{
			// Gives whole seconds since the wait started, truncated, so 90.7 seconds gives 90. A
			// wait time set in the future yields a negative number.
			get { return (int)(DateTime.Now - m_oWaitTime).TotalSeconds; }
		}
		
		public QueueCallStatus CallStatus
		{
			get { return m_enStatus; }
			set {  m_enStatus = value; }
		}			
		public QueueCallType CallType
		{
			get { return m_enCallType; }
			set { m_enCallType = value; }
		}		
		#endregion ------------------------------------------------------------

		#region 인터페이스 구현 -----------------------------------------------
		int IComparable.CompareTo(object obj)
		{
			// The cast throws InvalidCastException for any other type. Comparison is by ticks, so
			// an earlier start sorts before a later one and equal ticks return 0.
			QueueCallItem oItem = (QueueCallItem)obj;
			if( this.m_oWaitTime.Ticks > oItem.m_oWaitTime.Ticks )
				return 1;
			else if( this.m_oWaitTime.Ticks < oItem.m_oWaitTime.Ticks )
				return -1;
		
			return 0;
		}		
		#endregion ------------------------------------------------------------

		#region 이벤트 핸들러 -------------------------------------------------
		#endregion ------------------------------------------------------------
	}	
}
