/*
 * Buffers CM session events in a static, lock-guarded queue and delivers them to subscribers on
 * one dedicated worker thread. addSessionEvent builds each event and enqueues it. For command type
 * 1 it takes the target from the pending requester stored under the message key and then removes
 * that requester; for other types it uses the given target. InitializeSessionEvent clears the
 * queue, starts SessionEventThread and blocks until that thread marks itself running. The thread
 * then polls the queue and passes each event to the SessionEvent handlers, and CloseSessionEvent
 * clears the flags and handlers and aborts the thread.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Threading;

namespace SmartAttendantConsole.SELDALIO
{
    public class SessionCMEventQueue
	{
		public static Queue _SessionCMEventQueue = new Queue();

		public static void	AddEntry(SSCPCMSessionEvent obj)
		{
			lock ( _SessionCMEventQueue.SyncRoot  ) 
			{
				_SessionCMEventQueue.Enqueue(obj);
			}
		}

		/// <summary>
		/// Queue.Dequeue throws InvalidOperationException when the queue is empty, so callers check
		/// GetSize first, as SessionEventThread does.
		/// </summary>
		public static SSCPCMSessionEvent	GetEntry()
		{
			SSCPCMSessionEvent	retvalue = null;

			lock ( _SessionCMEventQueue.SyncRoot  )
			{
				retvalue = (SSCPCMSessionEvent)_SessionCMEventQueue.Dequeue();
			}
			
			return retvalue;
		}
	
		public static void	RemoveAll()
		{
			lock ( _SessionCMEventQueue.SyncRoot  )
			{
				_SessionCMEventQueue.Clear();
			}
		}

		public static int GetSize()
		{
			int iSize = 0;
			lock ( _SessionCMEventQueue.SyncRoot  )
			{
				iSize = _SessionCMEventQueue.Count;
			}
			return iSize;
		}

	}
		
	public class SessionCMEventManager
	{
		public delegate void _sessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg);

		private static _sessionEvent _sessionEventHandler;

		/// <summary>
		/// The Synchronized accessors lock on the type for these static members, so concurrent
		/// subscribe and unsubscribe calls do not interleave their delegate combines.
		/// </summary>
		public static event _sessionEvent SessionEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{
				_sessionEventHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{
				_sessionEventHandler -= value;
			}
		}

		// [09.02.13] Session(IPCC) Control...
		public static bool  _isEventContinue = true;

		public static bool  _isEventInitialize = false;

		public static Thread _threadSessionEvent = null;

		public static object  _eventSync = new object();

		public static bool	InitializeSessionEvent()
		{
			_isEventContinue = true;
			_isEventInitialize = false;

			SessionCMEventQueue.RemoveAll();

			// A foreground thread (IsBackground false) keeps the process alive until
			// CloseSessionEvent ends it.
			_threadSessionEvent = new Thread(new ThreadStart( SessionEventThread ));
			_threadSessionEvent.IsBackground = false;
			_threadSessionEvent.Start();
		
			// Polls every 100 ms until SessionEventThread sets _isEventInitialize, so events are
			// only dispatched once the worker loop is live; the method then always returns true.
			while ( !_isEventInitialize )
			{
				Logger.Debug("UI", "==== Wait Session Event Initialize");
				Thread.Sleep(100);
			}		
			return true;
		}
		
		public static void	CloseSessionEvent()
		{
			_isEventContinue = false;
			_isEventInitialize = false;

			// Subscribers are dropped here, so after a later InitializeSessionEvent they must
			// subscribe again.
			_sessionEventHandler = null;

			if ( _threadSessionEvent != null )
			{
				_threadSessionEvent.Abort();
				_threadSessionEvent = null;
			}

			Logger.Info( "UI", "SELDALIO Session Event Closed!" );

		}

		public static void addSessionEvent(int cmd, int cmdType, uint msgKey, uint target, object arg)
		{			
			try
			{				
				// _eventSync serializes producers, so requester lookup, enqueue and removal form
				// one step per call; the finally block releases it even on the early return.
				Monitor.Enter(_eventSync);								
				
				// For cmdType 1 the target argument is ignored, e.g. msgKey 7 stored with a
				// RequestMsg whose Requester is 42 yields an event targeted at 42 that carries
				// that RequestMsg.
				if (cmdType == 1)
				{					
					if (CMMessageKeyManager.isContainRquester(msgKey))
					{						
						RequestMsg requetMsg = null;						

						requetMsg = CMMessageKeyManager.getRequester(msgKey);
						if (requetMsg == null)
						{
							Logger.Info( "UI", "CM Requester["+msgKey+"]를 찾지 못합니다.");
							return;							
						}
						
						SSCPCMSessionEvent cmEvent = new SSCPCMSessionEvent(cmd, cmdType, requetMsg.Requester, requetMsg, arg);
						SessionCMEventQueue.AddEntry(cmEvent);

						// The requester is removed after enqueuing, so a second type-1 call with
						// the same key is logged as not found and produces no event.
						CMMessageKeyManager.removeRequester(msgKey);
					}
					else
					{
						Logger.Info("UI", "Not Found CM Message Requster. msgKey["+msgKey+"]");
					}

				}
				else
				{
					// Other command types carry no request message, only the caller's target and
					// arg.
					SSCPCMSessionEvent cmEvent = new SSCPCMSessionEvent(cmd, cmdType, target, null, arg);
					SessionCMEventQueue.AddEntry(cmEvent);

				}
			}
			catch (Exception e)
			{
				Logger.Info( "UI", e.StackTrace);
			}
			finally 
			{
				Monitor.Exit(_eventSync);
			}


		}
		
		// [09.02.13] Session Queue Event Thread...
		public static void	SessionEventThread()
		{
			int iEvents = 0;
			try
			{
				Logger.Info( "UI", "============================================================================================================================" );
				Logger.Info( "UI", "======================== CM Session Client Event Thread =======================================================================" );
				_isEventInitialize = true;

				// Handles one event per pass in FIFO order, until CloseSessionEvent clears
				// _isEventContinue.
				while ( _isEventContinue )
				{
					// Checking the count first keeps GetEntry from dequeuing an empty queue; when
					// it is empty the thread sleeps 5 ms before polling again.
					iEvents = SessionCMEventQueue.GetSize();
					if ( iEvents == 0	)
					{
						// [09.02.13] Queue is empty...
						Thread.Sleep(5);
						continue;
					}

					Logger.Info( "UI", "###############################################################" );
					Logger.Info( "UI", "############### CM Session Event Count[" + iEvents + "]" );
					Logger.Info( "UI", "###############################################################" );
					SSCPCMSessionEvent cmEvent = SessionCMEventQueue.GetEntry();
					if ( _sessionEventHandler != null)
					{
						// Handlers run on this worker thread, not the UI thread; an exception from
						// a handler is logged and dispatch continues with the next event.
						try
						{
							_sessionEventHandler(cmEvent._cmd, cmEvent._cmdType, cmEvent._target, cmEvent._requestmsg, cmEvent._arg);
						}
						catch ( Exception he )
						{
							Logger.Info( "UI", he.StackTrace );
						}
					}
					else 
					{
						Logger.Info( "UI", "############### CM Session Event not exist.." );
					}
					Logger.Info( "UI", "###############################################################" );
					Logger.Info( "UI", "############### CM Session Event Send CMD["+cmEvent._cmd+"]");
					Logger.Info( "UI", "###############################################################" );	
					

				}

			}
			catch ( Exception e )
			{
				Logger.Info( "UI", e.StackTrace );
			}
			Logger.Info( "UI", "========================  Session Client Event Thread Terminated." );        
		}
	}
}
