/*
 * Holds a numeric group id and an untyped, initially empty list of soft key items; the list
 * reference is set only once, but callers can add or remove its entries through SoftKeyList.
 */
using System.Collections;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Group of soft key items.
	/// </summary>
	public class SoftKeyGroup
	{
		#region Private features...
		private ArrayList m_oSoftKeyItemList;
		private int m_nGroupId = -1;
		#endregion

		public SoftKeyGroup(int nGroupId)
		{
			m_nGroupId = nGroupId;
			m_oSoftKeyItemList = new ArrayList();
		}

		public int GroupId
		{
			get { return m_nGroupId; }
			set { m_nGroupId = value; }
		}

		public ArrayList  SoftKeyList
		{
			get { return m_oSoftKeyItemList; }
		}

	}
}
