/*
 * Tracks sent requests by message id and arms a Win32 timer for each so that a missing response
 * leads to a resend. addTransaction stores the request and starts a timer whose id is the message
 * id, and removeTransaction kills that timer when a response arrives. When a timer fires, OnTimer
 * resends the request and re-registers it through addResendTransaction with the shorter interval,
 * until the retry limit raises a session event instead. Table and timer changes in the add and
 * remove methods are guarded by SyncObject.
 */
using System;
using System.Runtime.InteropServices;

namespace SmartAttendantConsole.SELDALIO
{
    public class TransactionManager
    {
        public static int Max_Retry_Count = 3;
        public static int Max_Retry_Time = 10;			//unit sec
        public static int Max_Second_Retry_Time = 5;	//unit sec

        /// <summary>
        /// Keeps the callback delegate referenced for the instance's lifetime so it is not garbage
        /// collected while native timers still point at it.
        /// </summary>
        public TimerProc Cb;

        [DllImport("user32")]
        public static extern int SetTimer(IntPtr hwnd, int nIDEvent, int uElapse, TimerProc CB);
        [DllImport("user32")]
        public static extern int KillTimer(IntPtr hwnd, int nIDEvent);
        public delegate void TimerProc(IntPtr hWnd, uint nMsg, int nIDEvent, int dwTime);


        public TransactionManager()
        {
            Cb = new TimerProc(OnTimer);
        }

        ~TransactionManager()
        {
        }

        public IntPtr _hwnd = IntPtr.Zero;
        public object SyncObject = new Object();

        /// <summary>
        /// Must run before any transaction is added, since timers are identified by this window
        /// handle together with the message id.
        /// </summary>
        public void initialize(IntPtr hwnd)
        {
            _hwnd = hwnd;
            TransactionTable.RemoveAll();
        }
        
        public void removeAll()
        {
            TransactionTable.RemoveAll();
        }

        //	Add to Transaction Table for Response Check
        public void addTransaction(SELDALIORequestMsg msg)
        {
            lock (SyncObject)
            {
                TansactionMsg tMsg = new TansactionMsg(msg);
                TransactionTable.AddEntry(msg._messageId, tMsg);

                // Seconds become milliseconds here, so the default 10 gives 10000.
                SetTimer(_hwnd, (int)msg._messageId, Max_Retry_Time * 1000, Cb);
            }
        }

        public void addResendTransaction(TansactionMsg trans)
        {
            lock (SyncObject)
            {
                // Replaces any entry stored under the same message id with this updated
                // transaction.
                TransactionTable.RemoveEntry((trans._msg._messageId));
                TransactionTable.AddEntry(trans._msg._messageId, trans);

                //	if No Second Trying, the normal Retry Time is used
                if (trans._retryCount == 0)
                {
                    SetTimer(_hwnd, (int)trans._msg._messageId, Max_Retry_Time * 1000, Cb);
                }
                else //	If already re-sent, the second Retry Time is used
                {
                    SetTimer(_hwnd, (int)trans._msg._messageId, Max_Second_Retry_Time * 1000, Cb);
                }
            }
        }

        //	Remove Transaction
        public void removeTransaction(uint msgKey)
        {
            lock (SyncObject)
            {
                KillTimer(_hwnd, (int)msgKey);
                TransactionTable.RemoveEntry(msgKey);
            }
        }

        //	Check Transaction in Transaction Management, if Response is Received
        public bool IsExistMessage(uint msgKey)
        {
            if (!TransactionTable.IsEntryExist(msgKey)) return false;

            return true;
        }

        public TansactionMsg GetMessage(uint msgKey)
        {
            TansactionMsg ret = null;

            ret = TransactionTable.GetEntry(msgKey);

            return ret;
        }

        //	Message Transaction Retry Manage
        private void OnTimer(IntPtr hWnd, uint nMsg, int nIDEvent, int dwTime)
        {
            // Win32 timers repeat until killed, so killing it first makes each firing act once.
            KillTimer(_hwnd, nIDEvent);

            if (!TransactionTable.IsEntryExist((uint)nIDEvent))
            {
                Logger.Info("UI", "Not Found Rquest Transaction. Timer Id[" + nIDEvent + "]");
                return;
            }

            TansactionMsg msg = TransactionTable.GetEntry((uint)nIDEvent);

            //	Because it don't receive response, Retry and check max retry
            if (msg._retryCount >= Max_Retry_Count - 1)
            {
                Logger.Info("UI", "최대 재전송 초과함!! Cmd[" + msg._msg._command.ToString() + "] MsgId[" + msg._msg._messageId.ToString() + "]");
				SessionCMEventManager.addSessionEvent(2001, 0, 0, 0, null);
                return;
            }

            msg._retryCount++;
            Logger.Info("UI", "메세지 재전송[" + msg._retryCount.ToString() + "]. Cmd[" + msg._msg._command.ToString() + "] MsgId[" + msg._msg._messageId.ToString() + "]");

            SSCPCMSession.RequestTransactionSend(msg._msg);

            // Re-registering restarts the timer, now with Max_Second_Retry_Time, because the count
            // is at least one after the increment.
            addResendTransaction(msg);
        }

    }
}
