/*
 * Keeps a process-wide map from message keys to pending request objects, plus a counter that hands
 * out new keys. CMMessageKeyManager is a static front over CMMessageKeyTable: callers take a key
 * with getMsgKey, register the requester under it, look it up with getRequester and remove it when
 * done; initialize clears the map and resets the counter.
 */
using System;
using System.Collections;

namespace SmartAttendantConsole.SELDALIO
{
	public class CMMessageKeyTable
	{
		public static Hashtable _msgKeyTable = new Hashtable();

		public  static  void ShowTable()
		{
		}
		/// <summary>
		/// Hashtable.Add throws ArgumentException when the key is already present, so a key can be
		/// registered again only after it is removed.
		/// </summary>
		public static void AddEntry(uint key, object obj)
		{
			lock(_msgKeyTable.SyncRoot)
			{
				_msgKeyTable.Add(key, obj);
			}
            
		    ShowTable();
		}
		/// <summary>
		/// Returns the entry cast to RequestMsg, or a boxed 0 when the key is absent; the as-cast
		/// in getRequester turns that 0 into null.
		/// </summary>
		public  static  object GetEntry(uint key)
		{
			if(_msgKeyTable.ContainsKey(key))
			{
				RequestMsg requestMsg;

				lock(_msgKeyTable.SyncRoot)
				{
					requestMsg = (RequestMsg)_msgKeyTable[key];
				}

				return requestMsg;
			}
			else
			{
				return 0;
			}
		}
		public  static  bool IsEntryExist(uint key)
		{
			if(_msgKeyTable.ContainsKey(key))
				return true;
			else
				return false;
		}
		public  static  void RemoveEntry(uint key)
		{
			if(_msgKeyTable.ContainsKey(key))
			{
				lock(_msgKeyTable.SyncRoot)
				{
					_msgKeyTable.Remove(key);
				}

				ShowTable();
			}
		}
		public  static  void RemoveAll()
		{
			lock(_msgKeyTable.SyncRoot)
			{
				_msgKeyTable.Clear();

				GC.Collect();
				GC.SuppressFinalize(_msgKeyTable);
			}
		}
		public  static  int GetSize()
		{
			int nCount;

			lock(_msgKeyTable.SyncRoot)
			{
				nCount = _msgKeyTable.Count;
			}

			return nCount;
		}
		public  static  uint _msgKey = 0;
		/// <summary>
		/// Increments and reads under the table lock, so after initialize the first key is 1, then
		/// 2, and callers of this method get distinct values.
		/// </summary>
		public static uint GetMsgKey()
		{
			uint rResult = 0;
			lock(_msgKeyTable.SyncRoot)
			{
				IncrementMsgKey();
				rResult = _msgKey;
			}

			return rResult;
		}

		public static void IncrementMsgKey()
		{
			_msgKey++;
		}
	}

	public class CMMessageKeyManager
	{
		public CMMessageKeyManager()
		{
		}

		public static void initialize()
		{
			CMMessageKeyTable.RemoveAll();
			CMMessageKeyTable._msgKey = 0;
		}

		public static uint getMsgKey()
		{
			return CMMessageKeyTable.GetMsgKey();
		}

		public static void addRequester(uint msgKey, Object requester)
		{
			CMMessageKeyTable.AddEntry(msgKey, requester);
		}

		public static void removeRequester(uint msgKey)
		{
			CMMessageKeyTable.RemoveEntry(msgKey);
		}

		public static RequestMsg getRequester(uint msgKey)
		{
			RequestMsg rMsg = null;

			rMsg = CMMessageKeyTable.GetEntry(msgKey) as RequestMsg;

			return rMsg;
		}

		public static bool isContainRquester(uint msgKey)
		{
			if(CMMessageKeyTable.IsEntryExist(msgKey))
				return true;

			return false;
		}
	}
}
