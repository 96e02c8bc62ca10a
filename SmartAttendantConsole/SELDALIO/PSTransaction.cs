/*
 * Keeps a process-wide table of pending transaction messages keyed by a uint, held in one static
 * Hashtable that every method shares. Adds, lookups, removals, clears and counts take the table's
 * SyncRoot lock around the actual table access. PSTansactionMsg pairs a request message with a
 * retry counter that starts at zero.
 */
using System;
using System.Collections;

namespace SmartAttendantConsole.SELDALIO
{
	public class PSTansactionMsg
	{
		public int		_retryCount ;
		public SELDALIORequestMsg	_msg;

		public PSTansactionMsg(SELDALIORequestMsg msg) 
		{
			_retryCount = 0;
			_msg = msg;
		}
	}

	public class PSTransactionTable
	{
       public static Hashtable m_oTransactionTable = new Hashtable();

		public static void ShowTable()
		{
		}
		
		/// <summary>
		/// Hashtable.Add throws ArgumentException when the key is already present, so an entry must
		/// be removed before the same key is added again.
		/// </summary>
		public static void AddEntry(uint key, TansactionMsg obj) 
		{
			object lockobject = m_oTransactionTable.SyncRoot;
			lock(lockobject)
			{
				m_oTransactionTable.Add(key, obj);
			}

			ShowTable();
		}
		
		/// <summary>
		/// Returns null when the key is absent, so callers must check for null rather than expect
		/// an exception.
		/// </summary>
		public static TansactionMsg GetEntry(uint key) 
		{
            if ( m_oTransactionTable.ContainsKey(key) == true )
            {
                object lockobject = m_oTransactionTable.SyncRoot;
                lock(lockobject)
                {
                    return (TansactionMsg) m_oTransactionTable[key];                    
                }
            }
            
            return null;
		}

        public static bool IsEntryExist(uint key)
        {
            if ( m_oTransactionTable.ContainsKey(key) == true )
            {
                return true;
            }

            return false;
        }
		
		public static void RemoveEntry(uint key) 
		{
            if ( m_oTransactionTable.ContainsKey(key) )
            {
                object lockobject = m_oTransactionTable.SyncRoot;
                lock(lockobject)
                {
                    m_oTransactionTable.Remove(key);
                }
                ShowTable();
            }
		}
		
		/// <summary>
		/// Empties the whole table in one step under the same lock that the other methods use.
		/// </summary>
		public static void RemoveAll()
		{
            object lockobject = m_oTransactionTable.SyncRoot;
            lock(lockobject)
            {
                m_oTransactionTable.Clear();
                System.GC.Collect();
                System.GC.SuppressFinalize( m_oTransactionTable );
            }
        }

		public static int GetSize()
		{
			int		nCount = 0;

			object lockobject = m_oTransactionTable.SyncRoot;
			lock(lockobject)
			{
                nCount = m_oTransactionTable.Count;
            }
            
            return nCount;
		}
    }
}
