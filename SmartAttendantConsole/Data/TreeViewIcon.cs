namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Image indices of group nodes in the address trees. User nodes use their status (0..8) as
	/// the index, so the groups sit after them, as in IntraUserListManager: 9 for a group with
	/// presence and 11 for an offline group.
	/// </summary>
	public class TreeViewIcon
	{
		public const int Group = 9;
		public const int OfflineGroup = 11;
	}
}
