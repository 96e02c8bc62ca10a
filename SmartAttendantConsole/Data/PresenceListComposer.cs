/*
 * Collects paged presence results into two growing lists, one for users and one for addresses.
 * Each Add call appends one page's entries and records the page number and page count that came
 * with it. The Filled properties report true once the last recorded current page equals the total.
 * Clear resets both lists and sets all page counters back to 1 so a new query can start.
 */
using System.Collections;
using System.Windows.Forms;
using XPTable.Models;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Summary description for PresenceListComposer.
	/// </summary>
	public class PresenceListComposer
	{
		#region Members
		private int m_nUserCurrPage = 1;
		private int m_nUserTotalPage = 1;
		private int m_nAddressCurrPage = 1;
		private int m_nAddressTotalPage = 1;
		private System.Collections.ArrayList m_oUserPresenceList;
		private System.Collections.ArrayList m_oAddressPresenceList;
		#endregion
		#region Property
		public int UserCurrentPage 
		{
			get {return m_nUserCurrPage;}
		}
		public int UserTotalPage 
		{
			get {return m_nUserTotalPage;}
		}

		public int AddressCurrentPage
		{
			get {return m_nAddressCurrPage;}
		}
		public int AddressTotalPage
		{
			get {return m_nAddressTotalPage;}
		}
		public System.Collections.ArrayList UserPresenceList
		{
			get {return m_oUserPresenceList;}
		}
		public System.Collections.ArrayList AddressPresenceList
		{
			get {return m_oAddressPresenceList;}
		}

		/// <summary>
		/// This is also true right after construction or Clear, because both counters start at 1.
		/// For example, page 2 of 3 gives false and page 3 of 3 gives true.
		/// </summary>
		public bool UserFilled
		{
			get 
			{
				if(m_nUserTotalPage == m_nUserCurrPage)
					return true;
				return false;
			}
		}

		public bool AddressFilled
		{
			get 
			{
				if(m_nAddressTotalPage == m_nAddressCurrPage)
					return true;
				return false;
			}
		}
		#endregion

		#region Constructor
		public PresenceListComposer()
		{
			m_oUserPresenceList = new ArrayList();
			m_oAddressPresenceList = new ArrayList();
		}

		public void Clear()
		{
			m_nUserCurrPage = 1;
			m_nUserTotalPage = 1;
			m_nAddressCurrPage = 1;
			m_nAddressTotalPage = 1;
			m_oUserPresenceList.Clear();
			m_oAddressPresenceList.Clear();
		}
		#endregion

		public void AddUserPresenceList(ArrayList oPresenceList, int nCurrPage, int nTotalPage)
		{
			// Entries are appended rather than replaced, so pages build up until Clear. Duplicates
			// are not filtered out.
			for(int i = 0; i < oPresenceList.Count; i++)
			{
				m_oUserPresenceList.Add(oPresenceList[i]);
			}
			m_nUserCurrPage = nCurrPage;
			m_nUserTotalPage = nTotalPage;			
		}

		public void AddAddressPresenceList(ArrayList oPresenceList, int nCurrPage, int nTotalPage)
		{
			for(int i = 0; i < oPresenceList.Count; i++)
			{
				m_oAddressPresenceList.Add(oPresenceList[i]);
			}
			m_nAddressCurrPage = nCurrPage;
			m_nAddressTotalPage = nTotalPage;
		}
	}
}
