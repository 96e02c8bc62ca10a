/*
 * Groups a user's profile fields as plain strings, with only the name and group id set by the
 * constructor and every other field read and written through a matching property.
 */
namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// A data structure summarising a user profile.
	/// </summary>
	public class UserProfile
	{
		/// <summary>
		/// Starts true, so a new profile counts as open until a caller sets IsOpen to false.
		/// </summary>
		private bool m_bisOpen = true;
		/// <summary>
		/// These start as empty strings rather than null, so a field the caller never sets reads
		/// back as an empty string.
		/// </summary>
		private string m_sUserId = string.Empty;
		string m_sUserName = string.Empty;
		string m_sGroupId = string.Empty;
		/// <summary>
		/// Kept as free text; nothing in this class parses or checks the date format.
		/// </summary>
		string m_sBirthDay = string.Empty;
		string m_sHomePhoneNum = string.Empty;
		string m_sMobilePhoneNum = string.Empty;
		string m_sEmailAddress = string.Empty;
		string m_sPost = string.Empty;
		string m_sJob = string.Empty;
		string m_sIntroduce = string.Empty;
		string m_sReligion = string.Empty;
		

		/// <summary>
		/// UserId is not set here and stays empty until it is assigned through its property.
		/// </summary>
		public UserProfile(string sUserName, string sGroupId)
		{
			m_sUserName = sUserName;
			m_sGroupId = sGroupId;
		}

		public bool IsOpen
		{
			get{return m_bisOpen;}
			set{m_bisOpen=value;}
		}
		
		public string UserId 
		{ 
			get { return m_sUserId; } 
			set { m_sUserId = value; }
		}
		
		public string UserName 
		{ 
			get { return m_sUserName; } 
			set { m_sUserName = value; }
		}
		
		public string GroupId
		{
			get {return m_sGroupId;}
			set {m_sGroupId = value;}
		}

		public string BirthDay
		{
			get { return m_sBirthDay; }
			set { m_sBirthDay = value; }
		}
    
		public string HomePhoneNumber
		{
			get { return m_sHomePhoneNum; }
			set { m_sHomePhoneNum = value; }
		}
    
		public string MobilePhoneNumber
		{
			get { return m_sMobilePhoneNum; }
			set { m_sMobilePhoneNum = value; }
		}
    
		public string EmailAddress
		{
			get { return m_sEmailAddress; }
			set { m_sEmailAddress = value; }
		}

		public string Job
		{
			get {return m_sJob;}
			set {m_sJob = value;}
		}
		
		public string Post
		{
			get {return m_sPost; }
			set { m_sPost = value; }
		}

		public string Introduce
		{
			get {return m_sIntroduce;}
			set {m_sIntroduce = value;}
		}

		public string Religion 
		{
			get { return m_sReligion; }
			set { m_sReligion = value; }
		}
	}
}
