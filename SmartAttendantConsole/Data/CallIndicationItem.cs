/*
 * Holds one call waiting at the attendant console: who is calling, which callee or queue it
 * targets, and when its wait began. Each constructor turns its wait-start input into a DateTime.
 * One constructor takes a fourteen-digit timestamp string and the other takes epoch seconds. The
 * start time can then be read as ticks, as an HH:mm:ss string or as seconds elapsed until now.
 * CompareTo orders items by that start, so sorting a collection of them puts the longest-waiting
 * call first.
 */
using System;

using SmartAttendantConsole;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// CallIndicationItem에 대한 요약 설명입니다.
	/// </summary>
	public class CallIndicationItem: IComparable
	{
		
		#region Properties

		private int m_nCalleeId = -1;
		private AttendantCalleeType m_enCalleeType = AttendantCalleeType.ATTENDANT_CALLEE_TYPE_ATTENDANT_QUEUE;
		private int m_nCallId = -1;
		private CallType m_enCallType = CallType.Internal;
		private string m_sCallerFirstName = string.Empty;
		private string m_sCallerLastName = string.Empty;
		private string m_sCallerAddress = string.Empty;
		private int m_nAddressId = -1;
		/// <summary>
		/// Start of the wait, not its length. Both constructors overwrite this initial value, and
		/// WaitElapseTime and CompareTo measure from it.
		/// </summary>
		private DateTime	m_oWaitTime = DateTime.Now;
		private bool		m_bIsCallExist = true;
#endregion
		/// <summary>
		/// for Coninue Calls
		/// </summary>
		/// <param name="enAttendnatCalleeType"></param>
		/// <param name="nCalleeId"></param>
		/// <param name="nCallId"></param>
		/// <param name="enCallType"></param>
		/// <param name="sCallerFirstName"></param>
		/// <param name="sCallerLastName"></param>
		/// <param name="sCallerAddress"></param>
		/// <param name="nAddressId"></param>
		/// <param name="sWaitTime"></param>
		public CallIndicationItem(AttendantCalleeType enAttendnatCalleeType,
		                          int nCalleeId,
		                          int nCallId,
		                          CallType enCallType,
		                          string sCallerFirstName,
		                          string sCallerLastName,
		                          string sCallerAddress,
		                          int nAddressId,
		                          string sWaitTime,
		                          bool   bIsCallExist)
		{
			this.m_enCalleeType = enAttendnatCalleeType;
			this.m_nCalleeId = nCalleeId;
			this.m_nCallId = nCallId;
			this.m_enCallType = enCallType;
			this.m_sCallerFirstName = sCallerFirstName;
			this.m_sCallerLastName = sCallerLastName;
			this.m_sCallerAddress = sCallerAddress;
			this.m_nAddressId = nAddressId;
			// The string must match all fourteen digits of the format exactly, or ParseExact
			// throws a FormatException. A null provider means the current culture is used.
			this.m_oWaitTime = DateTime.ParseExact(sWaitTime,"yyyyMMddHHmmss",null);
			this.m_bIsCallExist = bIsCallExist;
		}


		public CallIndicationItem(AttendantCalleeType enAttendnatCalleeType,
		                          int nCalleeId,
		                          int nCallId,
		                          CallType enCallType,
		                          string sCallerFirstName,
		                          string sCallerLastName,
		                          string sCallerAddress,
		                          int nAddressId,
		                          long nWaitTime,
		                          bool   bIsCallExist)
		{
			this.m_enCalleeType = enAttendnatCalleeType;
			this.m_nCalleeId = nCalleeId;
			this.m_nCallId = nCallId;
			this.m_enCallType = enCallType;
			this.m_sCallerFirstName = sCallerFirstName;
			this.m_sCallerLastName = sCallerLastName;
			this.m_sCallerAddress = sCallerAddress;
			this.m_nAddressId = nAddressId;
			// Seconds are added to the 1970-01-01 origin with no time-zone conversion. For
			// example, 90 gives 1 minute 30 seconds past that midnight.
			this.m_oWaitTime = 	new DateTime(1970,1,1).AddSeconds(nWaitTime);
			this.m_bIsCallExist = bIsCallExist;
		}

		#region Methods
		public bool	IsCallExist
		{
			get	{	return m_bIsCallExist; }
			set { m_bIsCallExist = value; }
		}

		public int CalleeId
		{
			get	{	return m_nCalleeId; }
			set { m_nCalleeId = value; }
		}

		public AttendantCalleeType CalleeType
		{
			get	{	return m_enCalleeType; }
			set { m_enCalleeType = value; }
		}

		public int CallId
		{
			get	{	return m_nCallId; }
			set { m_nCallId = value; }
		}

		public CallType CallType
		{
			get	{	return m_enCallType; }
			set { m_enCallType = value; }
		}

		public string CallerFirstName
		{
			get	{	return m_sCallerFirstName; }
			set { m_sCallerFirstName = value; }
		}

		public string CallerLastName
		{
			get	{	return m_sCallerLastName; }
			set { m_sCallerLastName = value; }
		}

		public string CallerAddress
		{
			get	{	return m_sCallerAddress; }
			set { m_sCallerAddress = value; }
		}

		public int AddressId
		{
			get	{	return m_nAddressId; }
			set { m_nAddressId = value; }
		}

		/// <summary>
		/// Ticks are 100-nanosecond units counted from year 1. Setting this replaces the wait
		/// start, which also changes the sort order and the elapsed time.
		/// </summary>
		public long TickTime
		{
			get	{	return m_oWaitTime.Ticks; }
			set { this.m_oWaitTime = new DateTime(value); }
		}

		/// <summary>
		/// The getter drops the date. The setter parses only a time of day, so ParseExact fills in
		/// today's date. A string that is not exactly HH:mm:ss throws.
		/// </summary>
		public string WaitTimeString
		{
			get	{	return m_oWaitTime.ToString("HH:mm:ss"); }
			set 
			{
				m_oWaitTime = DateTime.ParseExact(value,"HH:mm:ss", null);
			}
		}

		public DateTime WaitTime
		{
			get
			{
				return m_oWaitTime;
			}
			set
			{
				m_oWaitTime = value;
			}
		}
		
		/// <summary>
		/// Whole seconds from the wait start to the local clock, with the fraction truncated. For
		/// example, a start 125.7 s ago gives 125. A start in the future gives a negative value.
		/// </summary>
		public int WaitElapseTime
		{
			get
			{
				return (int)(DateTime.Now - m_oWaitTime).TotalSeconds;
			}
		}
#endregion

		#region IComparable Members

		/// <summary>
		/// Implemented explicitly, so it is reached only through IComparable, as sorting does. An
		/// argument of another type throws InvalidCastException at the cast. A null argument throws
		/// when its field is read. Equal ticks return 0, so ties keep no defined order under an
		/// unstable sort.
		/// </summary>
		int IComparable.CompareTo(object obj)
		{
			CallIndicationItem obj2 = (CallIndicationItem)obj;
			
			if(this.m_oWaitTime.Ticks > obj2.m_oWaitTime.Ticks) 
			{
				return 1;
			}
			else if(this.m_oWaitTime.Ticks < obj2.m_oWaitTime.Ticks) 
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		#endregion
	}
}
