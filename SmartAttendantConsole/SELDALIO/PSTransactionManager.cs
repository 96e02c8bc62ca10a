/*
 * Keeps unanswered requests in a table keyed by message key and arms one Win32 timer per request,
 * with the key as timer id, so a request is resent when its timer fires. addTransaction stores the
 * request and starts the timer; removeTransaction kills the timer and drops the entry. OnTimer
 * resends and re-arms through addResendTransaction until the retry limit, then raises a session
 * event. Table and timer changes in these methods run under SyncObject.
 */
using System;
using System.Runtime.InteropServices;

namespace SmartAttendantConsole.SELDALIO
{
	public class PSTransactionManager
	{
		public static int Max_Retry_Count  = 3;
		public static int Max_Retry_Time  = 10;
		public static int Max_Second_Retry_Time  = 5;

		public delegate void TimerProc(IntPtr hWnd, uint nMsg, int nIDEvent, int dwTime);	

		[DllImport("user32")]
		public static extern int SetTimer(IntPtr hwnd, int nIDEvent, int uElapse, TimerProc CB);

		[DllImport("user32")]
		public static extern int KillTimer(IntPtr hwnd, int nIDEvent);

		public IntPtr _hwnd	= IntPtr.Zero;
		/// <summary>
		/// Kept in a field so the delegate handed to SetTimer stays reachable while timers are
		/// pending.
		/// </summary>
		public TimerProc Cb;
		public object SyncObject = new object();
		
		public PSTransactionManager()
		{
			Cb = new TimerProc(OnTimer);
		}		

		~PSTransactionManager()
		{
		}

		public void initialize(IntPtr hwnd)
		{
			_hwnd = hwnd;

			PSTransactionTable.RemoveAll();
		}
		
		public void removeAll()
		{
			PSTransactionTable.RemoveAll();
		}

		public void addTransaction( SELDALIORequestMsg msg)
		{		
			TansactionMsg trans;

			lock(SyncObject)
			{
				trans = new TansactionMsg(msg);

				PSTransactionTable.AddEntry(msg._msgKey, trans);

				// The uint key is reinterpreted as the int timer id; OnTimer casts it back to uint
				// to find the entry.
				SetTimer(_hwnd, unchecked((int)msg._msgKey), Max_Retry_Time * 1000, Cb);
			}
		}

		public void addResendTransaction( TansactionMsg trans )
		{
			lock(SyncObject)
			{
				PSTransactionTable.RemoveEntry(trans._msg._msgKey);
				PSTransactionTable.AddEntry(trans._msg._msgKey, trans);

				// A count of 0 re-arms with Max_Retry_Time; any higher count uses
				// Max_Second_Retry_Time.
				if ( trans._retryCount == 0 )
				{
					SetTimer(_hwnd, unchecked((int)trans._msg._msgKey), Max_Retry_Time * 1000, Cb);
				}
				else
				{
					SetTimer(_hwnd, unchecked((int)trans._msg._msgKey), Max_Second_Retry_Time * 1000, Cb);
				}
			}		
		}
		
		public void removeTransaction( uint msgKey)
		{
			lock(SyncObject)
			{
				KillTimer(_hwnd, unchecked((int)msgKey));
				PSTransactionTable.RemoveEntry(msgKey);
			}
		}

		public bool IsExistMessage( uint msgKey )
		{
			if ( !PSTransactionTable.IsEntryExist(msgKey) )
				return false;
			else
				return true;
		}

		public TansactionMsg GetMessage( uint msgKey)
		{
			TansactionMsg trans = null;

			trans = PSTransactionTable.GetEntry(msgKey);

			return trans;
		}		

		private void OnTimer(IntPtr hWnd, uint nMsg, int nIDEvent, int dwTime)
		{
			// Stop timer
			KillTimer(_hwnd, nIDEvent);

			// Get transation message
			if ( !PSTransactionTable.IsEntryExist((uint)nIDEvent) )
			{
				Logger.Info("UI", "Not Found Rquest Transaction. Timer Id[" + nIDEvent + "]");
				return;
			}

			TansactionMsg trans = PSTransactionTable.GetEntry((uint)nIDEvent);

			// With Max_Retry_Count 3, counts 0 and 1 are incremented and resent; at 2 the entry
			// stays in the table with no timer.
			if ( trans._retryCount >= (Max_Retry_Count - 1))
			{
				Logger.Info("UI", "최대 재전송 초과함!! Cmd[" + trans._msg._command + "] MsgId[" + trans._msg._messageId + "]");

				SessionPSEventManager.addSessionEvent(2001, 0, 0u, 0u, null);
				return;
			}
			else
				trans._retryCount++;

			Logger.Info("UI", "메세지 재전송[" + trans._retryCount + "]. Cmd[" + trans._msg._command + "] MsgKey[" + trans._msg._msgKey + "]");

			SSCPPSSession.RequestTransactionSend(trans._msg);

			// add
			addResendTransaction(trans);
		}
	
	}
}
