using System;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Summary description for ServerInfo.
	/// </summary>
	public class ServerItem
	{
		private string m_sIp = string.Empty;
		private int m_nPort;
		/// <summary>
		/// Default state before any status is assigned.
		/// </summary>
		private ServerStatus m_enStatus = ServerStatus.NoTry;
		private bool m_isActive;

		public ServerItem()
		{}

		/// <summary>
		/// Status is not a parameter, so a new item always starts as ServerStatus.NoTry until it is
		/// set.
		/// </summary>
		public ServerItem(string sIp, int nPort, bool isActive)
		{
			m_sIp = sIp;
			m_nPort = nPort;
			m_isActive = isActive;
		}

		/// <summary>
		/// Server IP
		/// </summary>
		public string IP
		{
			get
			{
				return m_sIp;
			}
			set
			{
				m_sIp = value;
			}
		}
		/// <summary>
		/// Server Port
		/// </summary>
		public int PORT
		{
			get
			{
				return m_nPort;
			}
			set
			{
				m_nPort = value;
			}
		}
		/// <summary>
		/// ServerStatus
		/// Enum Class ServerStatus
		/// </summary>
		public ServerStatus Status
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
		/// <summary>
		/// True : Using now
		/// False : Not using
		/// </summary>
		public bool IsActive
		{
			get
			{
				return m_isActive;
			}
			set
			{
				m_isActive = value;
			}
		}
	}
}
