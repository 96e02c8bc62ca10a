namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Composer for the recent-call list, beside the presence, message and user list composers.
	/// The main form only creates it with the console settings.
	/// </summary>
	public class RecentCallListComposer
	{
		#region Members
		private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager = null;
		#endregion

		public RecentCallListComposer(AttendantConsoleInfoManager oAttendantConsoleInfoManager)
		{
			m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
		}
	}
}
