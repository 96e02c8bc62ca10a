/*
 * Holds the settings of one phone address: the address text, a call-waiting flag, a list of
 * forward entries, and two flags that callers set to mark that forwarding or call waiting has
 * changed.
 */
using System.Collections;
using System.Windows.Forms;
using XPTable.Models;
using SmartAttendantConsole.Data;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Summary description for PhoneAddressItem.
	/// </summary>
	public class PhoneAddressItem
	{
		#region Constructor
		public PhoneAddressItem(string sAddress)
		{
			// The list is created here so a new item starts with an empty, non-null forward list.
			// The setter can still replace it.
			m_oForwardList = new ArrayList();
			m_sAddress = sAddress;
		}
		#endregion

		#region Members
		private bool m_bForwardChanged;
		private bool m_bCallWaitChanged;
		private bool m_bCallWaitEnable;
		private string m_sAddress = string.Empty;
		private System.Collections.ArrayList m_oForwardList;
		#endregion

		#region Property
		public string Address
		{
			get {return m_sAddress;}
			set {m_sAddress = value;}
		}

		public bool CallWaitEnable
		{
			get {return m_bCallWaitEnable;}
			set {m_bCallWaitEnable = value;}
		}

		public bool ForwardChanged
		{
			get {return m_bForwardChanged;}
			set {m_bForwardChanged = value;}
		}

		public bool CallWaitingChanged
		{
			get {return m_bCallWaitChanged;}
			set {m_bCallWaitChanged = value;}
		}

		public ArrayList ForwardList
		{
			get {return m_oForwardList;}
			set {m_oForwardList = value;}
		}
		#endregion
	}
}
