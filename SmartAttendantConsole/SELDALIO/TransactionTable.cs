/*
 * Tracks outstanding SELDALIO requests in a Hashtable keyed by uint, each wrapped with a retry
 * counter. It also defines the message classes, which carry header fields and a data string, for
 * requests and responses. All TransactionTable members used here are static, so every caller
 * shares one table. Adding, reading, removing, clearing and counting take the table's SyncRoot
 * lock, while the ContainsKey checks run outside the lock.
 */
using System;
using System.Collections;

namespace SmartAttendantConsole.SELDALIO
{
	/// <summary>
	/// Summary description for TransactionTable.
	/// </summary>
	public class TansactionMsg
	{
		/// <summary>
		/// Starts at 0 for each new wrapper.
		/// </summary>
		public int			_retryCount;

		public SELDALIO.SELDALIORequestMsg _msg;
	
		public TansactionMsg(SELDALIO.SELDALIORequestMsg msg)
		{
			this._retryCount	= 0;
			this._msg			= msg;
		}
	}

	public class TransactionTable
	{
		public static Hashtable transactionTable = new Hashtable();

		public static void ShowTable()
		{
		
		}
		
		/// <summary>
		/// Hashtable.Add throws ArgumentException if the key is already present, so a key must be
		/// removed before it is reused.
		/// </summary>
		public static void AddEntry(uint key, TansactionMsg obj)
		{
			/// multi thread를 지원.
			lock(transactionTable.SyncRoot)
			{
				transactionTable.Add(key, obj);
			}

			ShowTable();
		}

		public static TansactionMsg GetEntry(uint key)
		{
			TansactionMsg obj = null;

			// Returns null for an unknown key.
			if(transactionTable.ContainsKey(key))
			{
				lock(transactionTable.SyncRoot)
				{
					obj = (TansactionMsg)transactionTable[key];	
				}
				return obj;
			}
			else
			{
				return null;
			}
		}

		public static bool IsEntryExist(uint key)
		{
			if(transactionTable.ContainsKey(key))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Removing an unknown key does nothing.
		/// </summary>
		public static void RemoveEntry(uint key)
		{
			if(transactionTable.ContainsKey(key))
			{
				lock(transactionTable.SyncRoot)
				{
					transactionTable.Remove(key);
				}
			
				ShowTable();
			}
		}
		public static void RemoveAll()
		{
			lock(transactionTable.SyncRoot)
			{
				transactionTable.Clear();
				// After clearing, a full collection is forced. The table object itself stays in
				// place for later adds.
				GC.Collect();
				GC.SuppressFinalize(transactionTable);
			}
		}
		
		public static int GetSize()
		{
			int nRet = 0;
			lock(transactionTable.SyncRoot)
			{
				nRet = transactionTable.Count;
			}

			return nRet;
		}

		public TransactionTable()
		{}
	}

	/// <summary>
	/// Summary description for SELDALIO_Msg.
	/// </summary>
	public class SELDALIOMsg
	{
		public uint 	_version;
		public uint 	_messageId;
		public int		_commandType;
		public int	 	_command;
		public uint 	_sessionId;
		public uint 	_msgKey;
		public int		_totalPage;
		public int 		_currentPage;
		public int 		_msgCategory;
		public uint		_bindingId;
		public int		_reserved1;
		public int		_reserved2;
		public int		_reserved3;
		public int		_reserved4;
		public int		_resultCode;
		public int		_length;
		public string	_data;

		public SELDALIOMsg()
		{
		}
	}

	public class SELDALIORequestMsg : SELDALIOMsg
	{
		public SELDALIORequestMsg(	uint	version
			, uint	messageId
			, int	commandType
			, int	command
			, uint	sessionId
			, int	length
			, uint	msgKey
			, int	totalPage
			, int	currentPage
			, int	msgCategory
			, uint	bindingId
			, string	data)
		{
			_version		= version;
			_messageId		= messageId;
			_commandType	= commandType;
			_command		= command;
			_sessionId		= sessionId;
			_length			= length;

			_msgKey			= msgKey;
			_totalPage		= totalPage;
			_currentPage	= currentPage;
			_msgCategory	= msgCategory;
			
			// When length is 0 or less, _data is not assigned and keeps its default of null.
			if(length>0)
			{
				_data		= data;
			}

			_bindingId		= bindingId;

			_resultCode		= 0;
			
			// Random.Next excludes its upper bound, so _reserved1 gets a value from 1 to 999999. A
			// response sets this field to 0.
			Random rand = new Random();
			int num = rand.Next(1,1000000);
			
			_reserved1		= num;
			_reserved2		= 0;
			_reserved3		= 0;
			_reserved4		= 0;
		}
	}

	public class SELDALIOResponseMsg : SELDALIOMsg
	{
		public SELDALIOResponseMsg(	uint	version
			, uint	messageId
			, int	commandType
			, int	command
			, uint	sessionId
			, int 	resultCode
			, int	length
			, uint	msgKey
			, int	totalPage
			, int	currentPage
			, int	msgCategory
			, uint	bindingId
			, string	data)
		{
			_version		= version;
			_messageId		= messageId;
			_commandType	= commandType;
			_command		= command;
			_sessionId		= sessionId;
			// Unlike a request, the result code comes from the caller, and all reserved fields are
			// set to 0.
			_resultCode		= resultCode;
			_length			= length;

			_msgKey			= msgKey;
			_totalPage		= totalPage;
			_currentPage	= currentPage;
			_msgCategory	= msgCategory;
			
			if(length>0)
			{
				_data		= data;
			}

			_bindingId		= bindingId;

			_reserved1 = 0;
			_reserved2 = 0;
			_reserved3 = 0;
			_reserved4 = 0;
		}
	}
}
