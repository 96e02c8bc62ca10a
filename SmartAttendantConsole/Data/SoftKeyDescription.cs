namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// This is a wrapper class to keep Key and Description.
	/// Key is responding to the Key Panel.
	/// Description is responding to the SoftKey Function Definition.
	/// </summary>
	public class SoftKeyDescription
	{
		/// <summary>
		/// -1 until a key id is assigned through the constructor or the setter.
		/// </summary>
		private int m_nKeyId = -1;
		private string m_sDescription = string.Empty;

		/// <summary>
		/// Constructor.
		/// It takes keyId and description as a parameter.
		/// </summary>
		/// <param name="nKeyId"></param>
		/// <param name="sDescription"></param>
		public SoftKeyDescription(int nKeyId, string sDescription)
		{
			m_nKeyId = nKeyId;
			m_sDescription = sDescription;
		}
		/// <summary>
		///  KeyId,registered in database is required.
		/// </summary>
		public int KeyId
		{
			get
			{
				return m_nKeyId;
			}
			set
			{
				m_nKeyId = value;
			}
		}
		/// <summary>
		/// Function Definition.
		/// This value is not required.
		/// </summary>
		public string Description
		{
			get
			{
				return m_sDescription;
			}
			set
			{
				m_sDescription = value;
			}
		}
	}
}
