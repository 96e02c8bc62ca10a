using System;
using System.Collections;
using System.IO;
using System.Text;

namespace SmartAttendantConsole.SELDALIO
{
	/// <summary>
	/// Joins the pages of a paged frame. The pages are kept per message key in page-number order;
	/// once every page of a key is there, the joined bytes are decoded as UTF-8, as a single-page
	/// body is, so a character split between two pages comes out whole.
	/// </summary>
	public class PacketPageManager
	{
		// msgKey -> SortedList (page number -> page bytes)
		private Hashtable m_haPageTable = new Hashtable();

		public PacketPageManager() { }

		/// <summary>
		/// Stores the first nLength bytes of oPage (the caller reuses its buffer for every page).
		/// A page number seen twice replaces the earlier page. Returns true once nTotalPage
		/// different pages of nMsgKey are present.
		/// </summary>
		public bool addPacketPage(int nMsgKey, int nCurrentPage, int nTotalPage, byte[] oPage, int nLength)
		{
			SortedList oPageList = (SortedList)m_haPageTable[nMsgKey];
			if (oPageList == null)
			{
				oPageList = new SortedList();
				m_haPageTable[nMsgKey] = oPageList;
			}

			byte[] oPageBytes = new byte[nLength];
			Array.Copy(oPage, 0, oPageBytes, 0, nLength);
			oPageList[nCurrentPage] = oPageBytes;

			return oPageList.Count >= nTotalPage;
		}

		/// <summary>
		/// The pages of nMsgKey joined in page order and decoded; the pages stay stored until
		/// RemovePagInfo.
		/// </summary>
		public string GetMsgComplatePageBytes(int nMsgKey)
		{
			SortedList oPageList = (SortedList)m_haPageTable[nMsgKey];
			MemoryStream oStream = new MemoryStream();

			for (int i = 0; i < oPageList.Count; i++)
			{
				byte[] oPageBytes = (byte[])oPageList.GetByIndex(i);
				oStream.Write(oPageBytes, 0, oPageBytes.Length);
			}

			return Encoding.UTF8.GetString(oStream.ToArray());
		}

		public void RemovePagInfo(int nMsgKey)
		{
			m_haPageTable.Remove(nMsgKey);
		}
	}
}
