namespace SmartAttendantConsole.CallData
{
	/// <summary>
	/// Soft key groups the console shows on its own, without a SelectSoftKeys from the call
	/// manager. Group ids come from the SoftKeySet reply; Group_Dial is 0, the group a call also
	/// shows before any SelectSoftKeys (Call._softKeyGroup starts at 0).
	/// </summary>
	public enum SoftKeyGroupType
	{
		/// <summary>
		/// No call on the address: the dial keys.
		/// </summary>
		Group_Dial = 0
	}
}
