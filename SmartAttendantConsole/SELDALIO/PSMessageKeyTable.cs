using System;
using System.Collections;

namespace SmartAttendantConsole.SELDALIO
{
	/// <summary>
	/// Static table keyed by uint message key, plus a counter that issues the keys.
	/// </summary>
	public class PSMessageKeyTable
	{
		//Message Key값 관리 클래스
		public static Hashtable _msgKeyTable = new Hashtable();
		//MessageId Key 
		public static uint _msgKey = 0;

		public static void ShowTable()
		{
		}

		public static void AddEntry(uint key, Object obj)
		{
			lock (_msgKeyTable.SyncRoot)
			{
				_msgKeyTable.Add(key, obj);
			}
			ShowTable();
		}

		/// <summary>
		/// A missing key returns null; a stored value that is not a RequestMsg
		/// throws on the cast.
		/// </summary>
		public static Object GetEntry(uint key)
		{
			if (_msgKeyTable.ContainsKey(key))
			{
				RequestMsg retObj;
				lock (_msgKeyTable.SyncRoot)
				{
					retObj = (RequestMsg)_msgKeyTable[key];
				}
				return retObj;
			}
			return null;
		}

		public static bool IsEntryExist(uint key)
		{
			if (_msgKeyTable.ContainsKey(key))
			{
				return true;
			}
			return false;
		}

		public static void RemoveEntry(uint key)
		{
			if (_msgKeyTable.ContainsKey(key))
			{
				lock (_msgKeyTable.SyncRoot)
				{
					_msgKeyTable.Remove(key);
				}

				ShowTable();
			}
		}

		public static void RemoveAll()
		{
			lock (_msgKeyTable.SyncRoot)
			{
				_msgKeyTable.Clear();
				GC.Collect();
				GC.SuppressFinalize(_msgKeyTable);
			}
		}

		public static int GetSize()
		{
			int retVal;
			lock (_msgKeyTable.SyncRoot)
			{
				retVal = _msgKeyTable.Count;
			}
			return retVal;
		}

		//메세지 전송 지연 처리 시간을 확인하기 위한 고유 메세지 만듬
		public static UInt32 GetMsgKey()
		{
			uint retMsgKey = 0;
			System.Threading.Monitor.Enter(_msgKeyTable.SyncRoot);
			//MessageId
			IncrementMsgKey();
			retMsgKey = _msgKey;
			System.Threading.Monitor.Exit(_msgKeyTable.SyncRoot);
			return retMsgKey;
		}

		public static void IncrementMsgKey()
		{
			_msgKey++;
		}

	}
}
