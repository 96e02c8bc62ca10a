/*
 * Carries results and notifications received from the SELDALIO server, and passes session events
 * to their subscribers on a dedicated thread. The data classes are paged short-message, voice-mail
 * and call-indication lists, new-message notices and a CM preference list. addSessionEvent builds
 * an SSCPPSSessionEvent and adds it to the static SessionPSEventQueue. For most responses it first
 * matches the event to its original request through PSMessageKeyManager. The thread started by
 * InitializeSessionEvent polls that queue and calls every subscriber of
 * SessionPSEventManager.SessionEvent, one event at a time. The queue, subscriber list and thread
 * flags are static and shared process-wide; CloseSessionEvent drops all subscribers and aborts the
 * thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace SmartAttendantConsole.SELDALIO
{
    //
    // SELDALIO 서버가 클라이언트에게 보내는 응답 패킷은 클라이언트가 서버로 
    // 요청 패킷을 보낸 경우와 그렇지 않은 경우로 구분된다.
    // 1. 클라이언트가 요청 패킷을 보낸 경우의 응답 패킷(메모리 변수(Message.cs)로 구현한다.)
    // 2. 클라이언트의 요청 패킷과 상관없이 서버가 클라이언트에게 보내는 응답 패킷(SELDALIOEvent.cs으로 구현한다.)
    //
    // SELDALIO 서버는 클라이언트의 요청 패킷에 대한 처리를 완료되면 응답 패킷을 
    // 클라이언트에게 보낸다. 
    // 이때 서버가 보내는 응답 패킷은 Indication(상황보고) 또는 Response(응답) 패킷이다.
    // SSCP는 Assynchronous 방식으로 패킷을 주고 받는다.
    //
    public class SELDALIOShortMessageList : SELDALIOResult
    {
        // Total Page Number
        private int m_nTotalPage = 0;

        // Current Page Number
        private int m_nCurrPage = 0;

        // Message List Item Count in a Page
        private int m_nPageSize;

        // Message List of the Current Page
        private ArrayList m_oMsgList;

        // Message Message Box Type 
        private SmartAttendantConsole.Data.BoxTypes m_enMsgBoxType = SmartAttendantConsole.Data.BoxTypes.Inbox;

        /// <summary>
        /// Passes the command name and message id to the base class. MessageList starts as an empty
        /// ArrayList, TotalPage and CurrentPage start at 0, PageSize at the int default 0, and
        /// BoxType at Inbox until a caller sets them.
        /// </summary>
        public SELDALIOShortMessageList(string sCmdName, uint nMsgId)
            : base(sCmdName, nMsgId)
        {
            m_oMsgList = new ArrayList();
        }

        public SmartAttendantConsole.Data.BoxTypes BoxType
        {
            get { return m_enMsgBoxType; }
            set { m_enMsgBoxType = value; }
        }
        
        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }

        public int CurrentPage
        {
            get { return m_nCurrPage; }
            set { m_nCurrPage = value; }
        }

        public int PageSize
        {
            get { return m_nPageSize; }
            set { m_nPageSize = value; }
        }

        /// <summary>
        /// MessageList has no setter, so callers fill or clear the list created in the constructor
        /// in place. Being an ArrayList, it holds whatever element type the filling code adds.
        /// </summary>
        public ArrayList MessageList
        {
            get { return m_oMsgList; }
        }
    }

    /// <summary>
    /// A separate result type with the same members and defaults as SELDALIOShortMessageList.
    /// </summary>
    public class SELDALIOVoiceMailList : SELDALIOResult
    {
        // Total Page Number
        private int m_nTotalPage = 0;

        // Current Page Number
        private int m_nCurrPage = 0;

        // Message List Item Count in a Page
        private int m_nPageSize;

        // Message List of the Current Page
        private ArrayList m_oMsgList;

        // Message Message Box Type 
        private SmartAttendantConsole.Data.BoxTypes m_enMsgBoxType = SmartAttendantConsole.Data.BoxTypes.Inbox;

        /// <summary>
        /// Same layout as SELDALIOShortMessageList; MessageList starts empty and is never null.
        /// </summary>
        public SELDALIOVoiceMailList(string sCmdName, uint nMsgId)
            : base(sCmdName, nMsgId)
        {
            m_oMsgList = new ArrayList();
        }

        public SmartAttendantConsole.Data.BoxTypes BoxType
        {
            get { return m_enMsgBoxType; }
            set { m_enMsgBoxType = value; }
        }

        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }

        public int CurrentPage
        {
            get { return m_nCurrPage; }
            set { m_nCurrPage = value; }
        }

        public int PageSize
        {
            get { return m_nPageSize; }
            set { m_nPageSize = value; }
        }

        public ArrayList MessageList
        {
            get { return m_oMsgList; }
        }
    }
     
    // 
    // SELDALIO 서버는 새로운 단문 메시지의 수신을 클라이언트에게 
    // 알린다. 이때 서버가 보내는 응답 패킷이 SELDALIONewShortMessageNotify 클래스에
    // 정의된 값이다. 
    //
    public class SELDALIONewShortMessageNotify
    {
        private string m_sCmdName = string.Empty;
        /// <summary>
        /// ReceiveTime holds default(DateTime) until set; the string fields start as string.Empty
        /// rather than null.
        /// </summary>
        private System.DateTime m_oRcvTime;
        private string m_sMessageId = string.Empty;
        private string m_sFromUserId = string.Empty;
        private string m_sFromUserName = string.Empty;
        private string m_sFromAddress = string.Empty;
        private string m_sSubject = string.Empty;
        private string m_sMessage = string.Empty;

        /// <summary>
        /// The command name is fixed here; CmdName has no setter, while every other field is filled
        /// through its property after construction.
        /// </summary>
        public SELDALIONewShortMessageNotify(string sCmdName)
        {
            m_sCmdName = sCmdName;
        }

        public string CmdName
        {
            get { return m_sCmdName; }
        }

        /// <summary>
        /// MessagelId is the property name as declared; it reads and writes m_sMessageId.
        /// </summary>
        public string MessagelId
        {
            get { return m_sMessageId; }
            set { m_sMessageId = value; }
        }

        public string FromUserId
        {
            get { return m_sFromUserId; }
            set { m_sFromUserId = value; }
        }

        public string FromUserName
        {
            get { return m_sFromUserName; }
            set { m_sFromUserName = value; }
        }

        public string FromAddress
        {
            get { return m_sFromAddress; }
            set { m_sFromAddress = value; }
        }

        public string Subject
        {
            get { return m_sSubject; }
            set { m_sSubject = value; }
        }

        public string Message
        {
            get { return m_sMessage; }
            set { m_sMessage = value; }
        }

        public System.DateTime ReceiveTime
        {
            get { return m_oRcvTime; }
            set { m_oRcvTime = value; }
        }
    }

    /// <summary>
    /// Has the same sender and time fields as SELDALIONewShortMessageNotify but no Subject or
    /// Message.
    /// </summary>
    public class SELDALIONewVoiceMailNotify
    {
        private string m_sCmdName = string.Empty;
        private System.DateTime m_oRcvTime;
        private string m_sMessageId = string.Empty;
        private string m_sFromUserId = string.Empty;
        private string m_sFromUserName = string.Empty;
        private string m_sFromAddress = string.Empty;

        public SELDALIONewVoiceMailNotify(string sCmdName)
        {
            m_sCmdName = sCmdName;
        }

        public string CmdName
        {
            get { return m_sCmdName; }
        }

        public string MessagelId
        {
            get { return m_sMessageId; }
            set { m_sMessageId = value; }
        }

        public string FromUserId
        {
            get { return m_sFromUserId; }
            set { m_sFromUserId = value; }
        }

        public string FromUserName
        {
            get { return m_sFromUserName; }
            set { m_sFromUserName = value; }
        }

        public string FromAddress
        {
            get { return m_sFromAddress; }
            set { m_sFromAddress = value; }
        }

        public System.DateTime ReceiveTime
        {
            get { return m_oRcvTime; }
            set { m_oRcvTime = value; }
        }
    }

    /// <summary>
    /// Stands on its own rather than deriving from SELDALIOResult. The command name and CMList are
    /// set in the constructor, and CMList has no setter, so entries are added to that one list.
    /// </summary>
    public class SSCPCMPreference
    {
        private string m_sCmdName = string.Empty;
        private ArrayList m_oCMList = null;

        public SSCPCMPreference(string sCmdName)
        {
            m_sCmdName = sCmdName;
            m_oCMList = new ArrayList();
        }

        public string CmdName
        {
            get { return m_sCmdName; }
        }

        public ArrayList CMList
        {
            get { return m_oCMList; }
        }
    }

    /// <summary>
    /// Paged like the message lists but does not derive from SELDALIOResult, so it keeps its own
    /// read-only CmdName. CallIndicationList is created empty in the constructor and filled in
    /// place.
    /// </summary>
    public class SELDALIOCallIndicationList
    {
        private string m_sCmdName = string.Empty;
        private ArrayList m_oCallList;
        private int m_nTotalPage = 0;
        private int m_nCurrPage = 0;
        private int m_nPageSize;

        public SELDALIOCallIndicationList(string sCmdName)
        {
            m_sCmdName = sCmdName;
            m_oCallList = new ArrayList();
        }

        public string CmdName
        {
            get { return m_sCmdName; }
        }

        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }

        public int CurrentPage
        {
            get { return m_nCurrPage; }
            set { m_nCurrPage = value; }
        }

        public ArrayList CallIndicationList
        {
            get { return m_oCallList; }
        }
    }

    //
    //Session Protocol를 이용하여 SELDALIO Server에 PS를 요청하고 
    //이에 대한 결과를 받은 경우 PSSessionEvent 객체에 저장되어 EventManager 에게 전달된다.
    //
    public class SSCPPSSessionEvent
    {
        /// <summary>
        /// Public fields are read directly by SessionEventThread and passed to subscribers in the
        /// same order as the _sessionEvent delegate parameters.
        /// </summary>
        public int _cmd;
        public int _cmdType;
        public uint _target;
        /// <summary>
        /// Set by addSessionEvent to the matched RequestMsg for requester-matched responses, and to
        /// null for every other event.
        /// </summary>
        public object _requestmsg;
        public object _arg;

        public SSCPPSSessionEvent(int cmd, int cmdType,  uint target, object requestMsg, object arg)
        {
            _cmd = cmd;
            _cmdType = cmdType;
            _target = target;
            _requestmsg = requestMsg;
            _arg = arg;
        }
    }

    //
    //PS Client를 통해 Session Event가 발생할 경우 이 이벤트는 큐에 쌓이게 되고 
    //이 Queue는 SessionEventManager에 전달되어 handling 된다.
    //
    public class SessionPSEventQueue
    {
        /// <summary>
        /// One queue is shared by every producer and by the dispatch thread. Each helper below
        /// locks its SyncRoot, so a single Enqueue, Dequeue, Clear or Count never interleaves with
        /// another.
        /// </summary>
        public static Queue _sessionEventQueue = new Queue();
        public static void AddEntry(SSCPPSSessionEvent obj)
        {
            lock (_sessionEventQueue.SyncRoot)
                _sessionEventQueue.Enqueue(obj);
        }
        /// <summary>
        /// Queue.Dequeue throws InvalidOperationException on an empty queue, so callers must see a
        /// nonzero GetSize first; SessionEventThread does this before each call.
        /// </summary>
        public static SSCPPSSessionEvent GetEntry()
        {
            SSCPPSSessionEvent obj;
            lock (_sessionEventQueue.SyncRoot)
                obj = (SSCPPSSessionEvent)_sessionEventQueue.Dequeue();
            return obj;
        }
        public static void RemoveAll()
        {
            lock (_sessionEventQueue.SyncRoot)
                _sessionEventQueue.Clear();
        }
        /// <summary>
        /// Returns a snapshot only: once the lock is released, producers may already have changed
        /// the count.
        /// </summary>
        public static int GetSize()
        {
            int iSize = 0;
            lock (_sessionEventQueue.SyncRoot)
                iSize = _sessionEventQueue.Count;
            return iSize;
        }
    }

    //
    //SessionPSEvent 발생시 GUI Class(form)에 전달할 인터페이스를 연결시킴 
    //
    public class SessionPSEventManager
    {
        /// <summary>
        /// Its parameters mirror the SSCPPSSessionEvent fields one to one, so the dispatcher can
        /// unpack an event straight into the call.
        /// </summary>
        public delegate void _sessionEvent(int cmd, int cmdType, uint target, object requestMsg,  object arg);
        /// <summary>
        /// Backing delegate for SessionEvent. For these static accessors,
        /// MethodImplOptions.Synchronized locks on the type, so concurrent subscribes and
        /// unsubscribes do not lose each other's changes.
        /// </summary>
        private static _sessionEvent k;
        public static event _sessionEvent SessionEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { k += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { k -= value; }
        }

        /// <summary>
        /// _isEventContinue keeps the dispatch loop running. The thread sets _isEventInitialize
        /// once it starts, and InitializeSessionEvent waits on that flag.
        /// </summary>
        public static bool _isEventContinue = true;
        public static bool _isEventInitialize = false;
        public static Thread _threadSessionEvent = null;
        

        //queue에 쌓여있는 event를 가져다 실제 handling을 하는 함수 
        public static void SessionEventThread()
        {
            // Consumer loop: it checks the queue size, sleeps when the queue is empty, and
            // otherwise takes one event and hands it to all subscribers on this thread.
            int queueSize = 0;
            try
            {
                Logger.Info("UI", "============================================================================================================================");
                Logger.Info("UI", "======================== PS Session Client Event Thread =======================================================================");
                _isEventInitialize = true;
                while (_isEventContinue)
                {
                    queueSize = SessionPSEventQueue.GetSize();
                    //queue에 이벤트가 들어오지 않았으면 잠시 대기함 
                    if (queueSize == 0)
                    {
                        // The short sleep stops an idle loop from spinning the CPU, at the cost of
                        // up to about 5 ms delay before a newly queued event is seen.
                        System.Threading.Thread.Sleep(5); //pause 5 milleseconds
                        continue;
                    }
                    Logger.Info("UI", "###############################################################");
                    Logger.Info("UI", "############### PS Session Event Count[" + queueSize + "]");
                    Logger.Info("UI", "###############################################################");
                    // Only one event is taken per pass. With queueSize 3, this pass takes the
                    // first event, and the loop rechecks the size before taking the second.
                    SSCPPSSessionEvent ev = SessionPSEventQueue.GetEntry();
                    // If nobody has subscribed, the event is still dequeued and simply discarded.
                    if (k != null)
                    {
                        // An exception from any handler is logged here and the loop goes on
                        // with the next queued event.
                        try
                        {
                            // Handlers run on this dispatch thread, not on the UI thread or the
                            // producer's thread, so a slow handler delays every event queued
                            // behind it.
                            k(ev._cmd, ev._cmdType, ev._target, ev._requestmsg, ev._arg);
                        }
                        catch (Exception hex)
                        {
                            Logger.Info("UI", hex.StackTrace);
                        }
                    }

                    Logger.Info("UI", "###############################################################");
                    Logger.Info("UI", "############### PS Session Event Send CMD[" + ev._cmd + "]");
                    Logger.Info("UI", "###############################################################");
                }
            }
            catch (Exception ex)
            {
                // An exception thrown outside the handler call reaches this outer catch. That ends
                // the loop, and the thread exits after logging the termination line.
                Logger.Info("UI", ex.StackTrace);
            }
            Logger.Info("UI", "========================  PS Session Client Event Thread Terminated.");
        }

        /// <summary>
        /// addSessionEvent locks this object, so the requester lookup, queuing and removal for one
        /// message key happen as a single step with respect to other callers.
        /// </summary>
        public static object _eventSync = new object();
        public static bool InitializeSessionEvent()
        {
            // Resets both flags and clears the queue before the new thread starts, so events left
            // over from an earlier session are never dispatched.
            _isEventContinue = true;
            _isEventInitialize = false;
            SessionPSEventQueue.RemoveAll();
            _threadSessionEvent = new Thread(SessionEventThread);
            // As a foreground thread it keeps the process alive until its loop ends or it is
            // aborted.
            _threadSessionEvent.IsBackground = false;
            _threadSessionEvent.Start();
            
            // Blocks the caller, polling every 100 ms, until the new thread has set
            // _isEventInitialize; the method then always returns true.
            while(!_isEventInitialize)
            {
                Logger.Debug("UI", "==== Wait Session Event Initialize");
                Thread.Sleep(100);
            }
            return true;
        }

        public static void CloseSessionEvent()
        {
            // Clearing _isEventContinue lets the loop exit. Setting k to null removes all
            // subscribers at once without going through the synchronized remove accessor. The
            // queue is not cleared here; the next InitializeSessionEvent clears it.
            _isEventContinue = false;
            _isEventInitialize = false;
            k = null;
            if (_threadSessionEvent != null)
            {
                _threadSessionEvent.Abort();
                _threadSessionEvent = null;
            }
            Logger.Info("UI", "SELDALIO Session Event Closed!");
        }

        /// <summary>
        /// Producer side of the pipeline. target is used only for events that are not matched to a
        /// request; matched responses take reqMsg.Requester as their target instead.
        /// </summary>
        public static void addSessionEvent(int cmd, int cmdType, uint msgKey,  uint target, object arg)
        {
            try
            {
                lock (_eventSync)
                {
                    // Responses are matched to the request that caused them; any other message
                    // type, indications among them, is queued with the caller's target and no request.
                    if (cmdType == (int)CommandType.RESPONSE)
                    {
                        // Responses with these three command numbers skip requester matching. They
                        // are queued with the caller's target and no request, and their msgKey is
                        // neither looked up nor removed.
                        if (cmd == 400 ||
                            cmd == 430 ||
                            cmd == 431
                            )
                        {
                            SSCPPSSessionEvent ev = new SSCPPSSessionEvent(cmd, cmdType, target, null, arg);
                            SessionPSEventQueue.AddEntry(ev);
                        }
                        else
                        {
                            // A response whose msgKey has no registered requester is logged and
                            // dropped, so no handler sees it.
                            if (PSMessageKeyManager.isContainRquester(msgKey) == true)
                            {
                                RequestMsg reqMsg = null;
                                reqMsg = PSMessageKeyManager.getRequester(msgKey);
                                // A registered key whose requester comes back null is also logged
                                // and dropped; returning here releases the lock without queuing
                                // anything.
                                if (reqMsg == null)
                                {
                                    Logger.Info("UI", "PS Requester[" + msgKey + "]를 찾지 못합니다.");
                                    return;
                                }
                                // The event carries the requester recorded for this key and the
                                // original RequestMsg, so the handler can tie the response to its
                                // request.
                                SSCPPSSessionEvent ev = new SSCPPSSessionEvent(cmd, cmdType, reqMsg.Requester, reqMsg, arg);
                                SessionPSEventQueue.AddEntry(ev);
                                // The requester is removed only after its event is queued, so a
                                // later response with the same key is dropped as unmatched.
                                PSMessageKeyManager.removeRequester(msgKey);
                            }
                            else
                            {
                                Logger.Info("UI", "Not Found PS Message Requster. msgKey[" + msgKey + "]");
                            }
                        }
                    }
                    else
                    {
                        SSCPPSSessionEvent ev = new SSCPPSSessionEvent(cmd, cmdType, target, null, arg);
                        SessionPSEventQueue.AddEntry(ev);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or queuing the event is logged here, and that event
                // is lost without reaching the queue.
                Logger.Info("UI", ex.StackTrace);
            }
        }
    } 
}
