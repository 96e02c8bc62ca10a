/*
 * Runs one TCP client session to a SELDALIO server. InitializeSession creates the socket and
 * starts a connector thread; that thread connects, starts the receiver thread, waits until the
 * receiver has set _isInitialized, and then posts SELDALIO_ConnectOk through
 * SessionCMEventManager. Outgoing requests and acks are framed as a 57-byte big-endian header plus
 * a UTF-8 body, and sends are serialized by locking the socket. The receiver cuts frames out of
 * the TCP stream and learns the session and binding ids from the first frame. It hands bodies,
 * joined across pages by PacketPageManager, to XmlCMAdaptor, and clears matching
 * TransactionManager entries when a RESPONSE arrives. All state is static and shared between the
 * threads, CloseSession resets it, and connect, send and receive failures are reported as
 * SELDALIO_Disconnect events.
 */
using System;
using System.Threading;

using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;

namespace SmartAttendantConsole.SELDALIO
{
	public class SSCPCMSession
	{
		/// <summary>
		/// Version placed in requests built by RequestSend; acks instead echo the version of the
		/// request they answer.
		/// </summary>
		public static uint _seldalioVersion = 2000;
		public static Socket _seldalioSocket = null;
		public static IPAddress _seldalioAddress = null;
		public static IPEndPoint _seldalioEndPoint = null;
		/// <summary>
		/// Together with _bindingId this stays zero until the first received frame sets it, and
		/// both are stamped on every outgoing request and ack; CloseSession sets _sessionId back to
		/// zero so the next session learns it again.
		/// </summary>
		public static uint _sessionId = 0;
		public static uint _bindingId = 0;
		/// <summary>
		/// Counter behind getMsgId; CloseSession does not reset it, so message ids keep increasing
		/// across reconnects.
		/// </summary>
		public static uint _sendMsgId = 0;
		public static Thread _threadReceiver = null;
		public static Thread _threadConnector = null;
		/// <summary>
		/// Set by the receiver thread as it starts; the connector thread polls it so ConnectOk is
		/// posted only once the receiver is running.
		/// </summary>
		public static bool _isInitialized = false;

		public static TransactionManager m_oTransaction = new TransactionManager();
		public static PacketPageManager m_oPacketPageManager = new PacketPageManager();

		public SSCPCMSession() { }

		/// <summary>
		/// True from a successful Connect until CloseSession or a connect failure; senders return
		/// early and the receiver loop stops while it is false.
		/// </summary>
		public static bool isConnected = false;

		/// <summary>
		/// Input buffer for the KeepAliveValues socket control applied in InitializeSession;
		/// outvalue receives that call's output.
		/// </summary>
		public static byte[] inValue = new byte[] { 1, 0, 0, 0, 0x30, 0x75, 0, 0, 1, 0, 0, 0 };
		public static byte[] outvalue = new byte[10];

		/// <summary>
		/// Returns once the socket exists and the connector thread is started, so true means only
		/// that setup worked, not that the connection is up; ConnectOk or Disconnect arrives later
		/// as a session event. A bad address or a socket setup error returns false, and no thread
		/// is started.
		/// </summary>
		public static bool InitializeSession(IntPtr handle, string serverIp, int serverPort)
		{
			try
			{
				Logger.Info("SELDALIO", "==== SELDALIO Socket 생성 [" + serverIp + "][ " + serverPort + "]");

				_seldalioAddress = IPAddress.Parse(serverIp);
				_seldalioEndPoint = new IPEndPoint(_seldalioAddress, serverPort);

				if (serverIp.LastIndexOf(":") != -1)
				{
					Logger.Info("SELDALIO", "==== SELDALIO IPv6 Socket 생성 [" + serverIp + "]");
					_seldalioSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
				}
				else
				{
					Logger.Info("SELDALIO", "==== SELDALIO IPv4 Socket 생성 [" + serverIp + "]");
					_seldalioSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				}

				// Keep-alive is switched on and then tuned by the KeepAliveValues control, so a
				// dead peer can show up as a failed Receive instead of an endless wait.
				_seldalioSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, (int)1);
				_seldalioSocket.IOControl(IOControlCode.KeepAliveValues, inValue, outvalue);

				Logger.Info("SELDALIO", "======== SELDALIO Socket Created!");

			}
			catch (Exception ex)
			{
				Logger.Error("SELDALIO", ex.ToString());
				isConnected = false;
				return false;
			}

			// Both threads are foreground threads, so the process keeps running while they do; the
			// receiver is only created here and is started by the connector after Connect
			// succeeds.
			_threadReceiver = new Thread(new ThreadStart(ReceiverThread));
			_threadReceiver.IsBackground = false;

			_threadConnector = new Thread(new ThreadStart(ConnectorSessionThread));
			_threadConnector.IsBackground = false;

			// Set up before the connector runs: setting up clears the event queue, which would
			// drop a connect result raised before it.
			SessionCMEventManager.InitializeSessionEvent();
			_threadConnector.Start();

			return true;
		}

		/// <summary>
		/// Runs Connect on its own thread so that InitializeSession's caller is not blocked by it.
		/// </summary>
		public static void ConnectorSessionThread()
		{
			Logger.Info("SELDALIO", "==============================================================================================================================");
			Logger.Info("SELDALIO", "======================== CM Session Client Connect Thread =======================================================================");

			try
			{
				Logger.Info("SELDALIO", "==== SELDALIO Connecting to [" + _seldalioEndPoint.Address.ToString() + "][ " + _seldalioEndPoint.Port.ToString() + "]");
				_seldalioSocket.Connect(_seldalioEndPoint);
				Logger.Info("SELDALIO", "======== SELDALIO Connected!");
				isConnected = true;

				// The receiver starts only after Connect succeeded, so it never reads from an
				// unconnected socket; the wait below ends when the receiver sets _isInitialized at
				// its start.
				_threadReceiver.Start();											//수신 쓰레드 생성

				while (!_isInitialized)
				{
					Logger.Debug("SELDALIO", "==== Wait SELDALIO Session Initialize");
					Thread.Sleep(100);
				}
				SessionCMEventManager.addSessionEvent((int)Cmds.SELDALIO_ConnectOk, 0, 0, 0, null);

			}
			catch (Exception ex)
			{
				Logger.Error("SELDALIO", ex.ToString());
				isConnected = false;
				// Connect failures reach the rest of the program only through this event, because
				// the receiver, whose finally also posts Disconnect, was never started.
				SessionCMEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
			}

			Logger.Info("SELDALIO", "========================  CM Session Client Connect Thread Terminated.");
		}

		/// <summary>
		/// Does nothing unless connected. The flags are cleared first so that senders and the
		/// receiver loop treat the session as closed, and pending transactions are dropped. The
		/// socket is then closed, which also ends a Receive that is blocked, before the threads are
		/// aborted.
		/// </summary>
		public static void CloseSession()
		{
			if (!isConnected)
			{
				return;
			}
			try
			{
				_sessionId = 0;
				isConnected = false;
				_isInitialized = false;

				m_oTransaction.removeAll();

				if (_seldalioSocket != null)
				{
					_seldalioSocket.Close();
					_seldalioSocket = null;
					_seldalioEndPoint = null;
				}

				if (_threadReceiver != null)
				{
					if (_threadReceiver.IsAlive)
					{
						_threadReceiver.Abort();
					}
					_threadReceiver = null;
				}

				if (_threadConnector != null)
				{
					if (_threadConnector.IsAlive)
					{
						_threadConnector.Abort();
					}
					_threadReceiver = null;
				}

				Logger.Info("SELDALIO", "SELDALIO Session Closed!");
				SessionCMEventManager.CloseSessionEvent();
			}
			catch (Exception e)
			{

				Logger.Info("SELDALIO", e.StackTrace);
				throw e;
			}
		}

		/// <summary>
		/// Needs a connected socket: before Connect the local endpoint is null, and after
		/// CloseSession the socket is null, so the call throws.
		/// </summary>
		public static int getBindLocalPort()
		{
			IPEndPoint endPoint = (IPEndPoint)_seldalioSocket.LocalEndPoint;
			return endPoint.Port;
		}

		public static string getLocalIp()
		{
			IPEndPoint endPoint = (IPEndPoint)_seldalioSocket.LocalEndPoint;
			return endPoint.Address.ToString();
		}

		/// <summary>
		/// The first call returns 1. Locking the socket keeps concurrent senders from getting the
		/// same id, which also means the socket must exist when this is called.
		/// </summary>
		public static uint getMsgId()
		{
			uint retMsgId = 0;
			lock (_seldalioSocket)
			{
				_sendMsgId++;
				retMsgId = _sendMsgId;
				return retMsgId;
			}
		}

		/// <summary>
		/// Returns 1 for every command; cmd is not consulted.
		/// </summary>
		public static int getSeldalioMsgCategory(int cmd)
		{
			int msgCategory = 0;
			msgCategory = 1;
			return msgCategory;
		}

		/// <summary>
		/// Answers a received request with an ACK. The ACK echoes the request's version, message
		/// id, command type, command, msgKey and page fields, adds the current session and binding
		/// ids, uses the status as its result, and carries no data. It is not kept as a
		/// transaction.
		/// </summary>
		public static void RequestAckSend(SELDALIORequestMsg msg, SELDALIOStatus result)
		{
			if (!isConnected)
			{
				return;
			}
			SELDALIOResponseMsg resMsg = new SELDALIOResponseMsg(msg._version, msg._messageId, msg._commandType, msg._command, _sessionId, (int)result,
				0, msg._msgKey, msg._totalPage, msg._currentPage, msg._msgCategory, _bindingId, null);
			SendPacket(CommandType.ACK, resMsg);
		}

		/// <summary>
		/// Sends an already built request without adding it to the transaction table, so a later
		/// RESPONSE finds no pending entry for it.
		/// </summary>
		public static void RequestTransactionSend(SELDALIORequestMsg msg)
		{
			if (!isConnected)
			{
				return;
			}
			SendPacket(CommandType.REQUEST, msg);
		}

		/// <summary>
		/// Sends an existing request again unchanged, with the same message id and key, and records
		/// it in the transaction table once more.
		/// </summary>
		public static void RequsetReSend(SELDALIORequestMsg msg)
		{
			if (!isConnected)
			{
				return;
			}
			SendPacket(CommandType.REQUEST, msg);
			//전송 성공한 request 메세지는 트랜잭션 테이블에 보관함.
			m_oTransaction.addTransaction(msg);
		}

		/// <summary>
		/// Builds a new request with the next message id, the current session and binding ids and
		/// the category, then sends it. The length passed here is xml's character count, and
		/// RequestMessageSend replaces it with the UTF-8 byte count. Any error, including a null
		/// xml, is rethrown to the caller.
		/// </summary>
		public static void RequestSend(int cmd, uint msgKey, int totalPage, int currentPage, string xml)
		{
			try
			{
				if (!isConnected)
				{
					return;
				}

				int msgCategory = getSeldalioMsgCategory(cmd);
				uint msgId = getMsgId();

				SELDALIORequestMsg msg = new SELDALIORequestMsg(_seldalioVersion, msgId, 0, cmd, _sessionId, xml.Length, msgKey, totalPage, currentPage, msgCategory, _bindingId, xml);

				SendPacket(CommandType.REQUEST, msg);

				// Command 217 is sent without a transaction entry; every other command is tracked
				// so that a later RESPONSE can clear it.
				if (cmd != 217)
				{
					m_oTransaction.addTransaction(msg);
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// REQUEST goes to RequestMessageSend, and RESPONSE or ACK goes to ResponseMessageSend; any
		/// other type is dropped silently. The packet must be the matching message class, or the
		/// cast throws to the caller.
		/// </summary>
		public static void SendPacket(CommandType type, Object packet)
		{
			try
			{
				if (type == CommandType.REQUEST)
				{
					SELDALIORequestMsg seldalioMessage = (SELDALIORequestMsg)packet;
					RequestMessageSend(seldalioMessage);
				}
				else if (type == CommandType.RESPONSE || type == CommandType.ACK)
				{
					SELDALIOResponseMsg seldalioMessage = (SELDALIOResponseMsg)packet;
					ResponseMessageSend(seldalioMessage);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Writes one whole frame under the socket lock so frames from different threads never
		/// interleave on the stream. Errors are logged and turned into a SELDALIO_Disconnect event
		/// instead of being thrown.
		/// </summary>
		public static void RequestMessageSend(SELDALIORequestMsg msg)
		{
			lock (_seldalioSocket)
			{
				try
				{
					byte[] header = new byte[9000];
					byte[] bodyBuff = new byte[9000];

					// A non-empty body gets its length reset to the UTF-8 byte count, because the
					// receiver uses this count to find where the frame ends. For example, a
					// 3-character body containing one two-byte character is written with length 4.
					if (msg._length > 0)
					{
						bodyBuff.Initialize();
						bodyBuff = Encoding.UTF8.GetBytes(msg._data);
						int nBodyLen = bodyBuff.Length;
						msg._length = bodyBuff.Length;
					}
					else
					{
						int length = msg._length;
					}

					Logger.Debug("SELDALIO", "========================================= CM Send packet ===================================================================");
					Logger.Debug("SELDALIO", "===== _version     : " + msg._version);
					Logger.Debug("SELDALIO", "===== _commandType : " + msg._commandType);
					Logger.Debug("SELDALIO", "===== _msgCategory : " + msg._msgCategory);
					Logger.Debug("SELDALIO", "===== _command     : " + msg._command);
					Logger.Debug("SELDALIO", "===== _messageId   : " + msg._messageId);
					Logger.Debug("SELDALIO", "===== _msgKey      : " + msg._msgKey);
					Logger.Debug("SELDALIO", "===== _totalPage   : " + msg._totalPage);
					Logger.Debug("SELDALIO", "===== _currentPage : " + msg._currentPage);
					Logger.Debug("SELDALIO", "===== _sessionId   : " + msg._sessionId);
					Logger.Debug("SELDALIO", "===== _bindingId   : " + msg._bindingId);
					Logger.Debug("SELDALIO", "===== _reserved1   : " + msg._reserved1);
					Logger.Debug("SELDALIO", "===== _reserved2   : " + msg._reserved2);
					Logger.Debug("SELDALIO", "===== _reserved3   : " + msg._reserved3);
					Logger.Debug("SELDALIO", "===== _reserved4   : " + msg._reserved4);
					Logger.Debug("SELDALIO", "===== _resultCode  : " + msg._resultCode);
					Logger.Debug("SELDALIO", "===== _length      : " + msg._length);
					if (msg._length > 0)
					{
						Logger.Debug("SELDALIO", "===== _data        : " + msg._data);

					}

					Logger.Debug("SELDALIO", "============================================================================================================================");


					// Frame layout, multi-byte fields big-endian: lead byte 0x51 at 0, version (2)
					// at 1, command type (2) at 3, category (4) at 5, command (4) at 9, message id
					// (4) at 13, msgKey (4) at 17, total page (2) at 21, current page (2) at 23,
					// session id (4) at 25, binding id (4) at 29, four reserved ints at 33-48,
					// result code at 49, body length at 53, body from 57.
					MemoryStream output = new MemoryStream();
					BinaryWriter bw = new BinaryWriter(output);
					bw.Write((byte)0x51);

					// The short casts keep only the low 16 bits, so version, command type and both
					// page numbers must fit in 16 bits.
					bw.Write(IPAddress.HostToNetworkOrder((short)msg._version));
					bw.Write(IPAddress.HostToNetworkOrder((short)msg._commandType));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._msgCategory));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._command));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._messageId));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._msgKey));

					bw.Write(IPAddress.HostToNetworkOrder((short)msg._totalPage));
					bw.Write(IPAddress.HostToNetworkOrder((short)msg._currentPage));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._sessionId));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._bindingId));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved1));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved2));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved3));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved4));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._resultCode));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._length));
					if (msg._length != 0)
					{
						bodyBuff.Initialize();
						bodyBuff = Encoding.UTF8.GetBytes(msg._data);
						bw.Write(bodyBuff);
					}

					header.Initialize();
					header = output.ToArray();
					// If CloseSession cleared the flag in the meantime, the frame is built but not
					// sent, and no error is raised.
					if (isConnected)
					{
						_seldalioSocket.Send(header);
					}
					else
					{
						Logger.Info("SELDALIO", "======= Call Manager Disconneted. Data Send Skip...");
					}
					bw.Close();

				}
				catch (Exception ex)
				{

					Logger.Error("SELDALIO", ex.StackTrace);
					SessionCMEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
				}
			}
		}


		/// <summary>
		/// Uses the same layout, logging and error handling as RequestMessageSend, for RESPONSE and
		/// ACK frames.
		/// </summary>
		public static void ResponseMessageSend(SELDALIOResponseMsg msg)
		{
			lock (_seldalioSocket)
			{
				try
				{
					byte[] header = new byte[9000];
					byte[] bodyBuff = new byte[9000];

					if (msg._length > 0)
					{
						bodyBuff.Initialize();
						bodyBuff = Encoding.UTF8.GetBytes(msg._data);
						int nBodyLen = bodyBuff.Length;
						msg._length = bodyBuff.Length;
					}
					else
					{
						int length = msg._length;
					}

					Logger.Debug("SELDALIO", "========================================= CM Send packet ===================================================================");
					Logger.Debug("SELDALIO", "===== _version     : " + msg._version);
					Logger.Debug("SELDALIO", "===== _commandType : " + msg._commandType);
					Logger.Debug("SELDALIO", "===== _msgCategory : " + msg._msgCategory);
					Logger.Debug("SELDALIO", "===== _command     : " + msg._command);
					Logger.Debug("SELDALIO", "===== _messageId   : " + msg._messageId);
					Logger.Debug("SELDALIO", "===== _msgKey      : " + msg._msgKey);
					Logger.Debug("SELDALIO", "===== _totalPage   : " + msg._totalPage);
					Logger.Debug("SELDALIO", "===== _currentPage : " + msg._currentPage);
					Logger.Debug("SELDALIO", "===== _sessionId   : " + msg._sessionId);
					Logger.Debug("SELDALIO", "===== _bindingId   : " + msg._bindingId);
					Logger.Debug("SELDALIO", "===== _reserved1   : " + msg._reserved1);
					Logger.Debug("SELDALIO", "===== _reserved2   : " + msg._reserved2);
					Logger.Debug("SELDALIO", "===== _reserved3   : " + msg._reserved3);
					Logger.Debug("SELDALIO", "===== _reserved4   : " + msg._reserved4);
					Logger.Debug("SELDALIO", "===== _resultCode  : " + msg._resultCode);
					Logger.Debug("SELDALIO", "===== _length      : " + msg._length);
					if (msg._length > 0)
					{
						Logger.Debug("SELDALIO", "===== _data        : " + msg._data);

					}

					Logger.Debug("SELDALIO", "============================================================================================================================");


					MemoryStream output = new MemoryStream();
					BinaryWriter bw = new BinaryWriter(output);
					bw.Write((byte)0x51);

					bw.Write(IPAddress.HostToNetworkOrder((short)msg._version));
					bw.Write(IPAddress.HostToNetworkOrder((short)msg._commandType));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._msgCategory));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._command));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._messageId));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._msgKey));

					bw.Write(IPAddress.HostToNetworkOrder((short)msg._totalPage));
					bw.Write(IPAddress.HostToNetworkOrder((short)msg._currentPage));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._sessionId));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._bindingId));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved1));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved2));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved3));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._reserved4));
					bw.Write(IPAddress.HostToNetworkOrder((int)msg._resultCode));

					bw.Write(IPAddress.HostToNetworkOrder((int)msg._length));
					if (msg._length != 0)
					{
						bodyBuff.Initialize();
						bodyBuff = Encoding.UTF8.GetBytes(msg._data);
						bw.Write(bodyBuff);
					}

					header.Initialize();
					header = output.ToArray();
					if (isConnected)
					{
						_seldalioSocket.Send(header);
					}
					else
					{
						Logger.Info("SELDALIO", "======= Call Manager Disconneted. Data Send Skip...");
					}


					bw.Close();

				}
				catch (Exception ex)
				{

					Logger.Error("SELDALIO", ex.StackTrace);
					SessionCMEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
				}
			}
		}


		/// <summary>
		/// Gathers received bytes in tempOffset and takes complete frames off its front; a frame is
		/// complete once 57 header bytes plus the body length read at offset 53 have arrived. Each
		/// complete frame is copied to tempBuffOffset, the bytes after it are moved to the start,
		/// and the frame is decoded before the next one is tried. The loop ends on close, a
		/// zero-byte read or an exception.
		/// </summary>
		public static void ReceiverThread()
		{
			Logger.Info("SELDALIO", "==============================================================================================================================");
			Logger.Info("SELDALIO", "======================== CM Session Client Receive Thread =======================================================================");

			byte[] recvRawBuff = new byte[20000];
			byte[] tempBuffOffset = new byte[20000];
			byte[] tempOffset = new byte[200000];
			byte[] fragBuffOffset = new byte[200000];
			byte[] tempSpecPage = new byte[20000];
			// Set before the first Receive so the connector thread, which polls this flag, can
			// post ConnectOk.
			_isInitialized = true;
			string strSpecPage = string.Empty;
			string strSingleMsg = string.Empty;
			int nRecieveCountOffset = 0;
			int nMessageSize = 0;
			try
			{
				while (isConnected)
				{
					recvRawBuff.Initialize();

					if (!isConnected)
					{
						Logger.Info("SELDALIO", "======= Call Manager Disconneted.");
						break;
					}
					if (_seldalioSocket == null)
					{
						Logger.Info("SELDALIO", "======= Call Manager Disconneted.");
						break;
					}
					if (!_seldalioSocket.Connected)
					{
						Logger.Info("SELDALIO", "======= Call Manager Disconneted.");
						break;
					}
					// With Partial, Receive returns whatever has arrived; a return of 0 means the
					// peer closed the connection and ends the loop.
					nRecieveCountOffset = _seldalioSocket.Receive(recvRawBuff, SocketFlags.Partial);
					if (nRecieveCountOffset == 0)
					{
						break;
					}

					// Checked again because CloseSession may have run while Receive was blocked;
					// in that case the bytes just read are dropped.
					if (!isConnected)
					{
						Logger.Info("SELDALIO", "======= Call Manager Disconneted.");
						break;
					}
					if (!_seldalioSocket.Connected)
					{
						Logger.Info("SELDALIO", "======= Call Manager Disconneted.");
						break;
					}

					Logger.Debug("SELDALIO", "======= nReceiveCount[" + nRecieveCountOffset + "]");

					// Appends the new bytes after those still pending: 40 bytes left from the last
					// pass plus 100 new ones give nMessageSize 140.
					Array.Copy(recvRawBuff, 0, tempOffset, nMessageSize, nRecieveCountOffset);
					nMessageSize = nMessageSize + nRecieveCountOffset;
					Logger.Debug("SELDALIO", "======= Total nMessageSize[" + nMessageSize + "]");
					for (; ; )   //TCP Multiplexing 수신을 고려 한 Loop. 무조건 한번은 처리를 수행하도록 한다.
					{
						// At least 57 bytes are needed, so a header-only message of exactly
						// 57 bytes is handled at once.
						if (nMessageSize >= 57)
						{
							int version = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(tempOffset, 1));
							// The version is compared with SSCPPSSession's value, not with this
							// class's _seldalioVersion.
							if (version != SSCPPSSession._seldalioVersion)  //SELDALIO 버전이 다른 경우
							{
								// A bad version throws away every buffered byte, not just this
								// frame, and reading starts over with the next data received.
								tempOffset.Initialize();
								nMessageSize = 0;
								Logger.Info("SELDALIO", "======= Invalid Message, Initialize Message Buffer.");
								break;
							}

							// A negative body length, or one above tempBuffOffset.Length - 57
							// (19943 bytes), clears the whole buffer, so a single frame never
							// exceeds 20000 bytes. A valid length of 100 gives totalMsgLen 157.
							int nMsgRemainSize = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempOffset, 53));
							if (nMsgRemainSize < 0 || nMsgRemainSize > tempBuffOffset.Length - 57)
							{
								tempOffset.Initialize();
								nMessageSize = 0;
								Logger.Info("SELDALIO", "======= Invalid Message Length[" + nMsgRemainSize + "], Initialize Message Buffer.");
								break;
							}
							int totalMsgLen = nMsgRemainSize + 57;

							//수신 버퍼가 totalMsgLen 보다 큰경우 처리
							if (nMessageSize >= totalMsgLen)
							{
								//하나의 메세지 처리 하고 남는 이후 데이타가 있는지를 확인하고 처리하는 로직
								tempBuffOffset.Initialize();
								//버퍼에 수신한 데이타에서 단일 메세지 블록만 처리하도록 하기 위해 Copy
								Array.Copy(tempOffset, 0, tempBuffOffset, 0, totalMsgLen);

								//하나의 메세지 처리 하고 남는 이후 데이타가 있는지를 확인하고 처리하는 로직
								if (nMessageSize > totalMsgLen)
								{
									//아래는 tcp 스트림의 데이타 처리	
									fragBuffOffset.Initialize();
									// For example, nMessageSize 200 and totalMsgLen 157 leave 43
									// bytes. These are moved through fragBuffOffset to the start
									// of tempOffset and handled on the next pass of this loop.
									int nRemainLen = nMessageSize - totalMsgLen;
									fragBuffOffset.Initialize();

									Array.Copy(tempOffset, totalMsgLen, fragBuffOffset, 0, nRemainLen);

									tempOffset.Initialize();
									Array.Copy(fragBuffOffset, 0, tempOffset, 0, nRemainLen);

									nMessageSize = nRemainLen;
									Logger.Debug("SELDALIO", "======= Complete Message size:[" + totalMsgLen + "] Remain Message Size[" + nMessageSize + "]");
								}
								else
								{
									tempOffset.Initialize();
									nMessageSize = 0;

								}
							}
							else
							{
								// A partial frame stays in tempOffset, and the outer loop receives
								// more data before trying again.
								Logger.Debug("SELDALIO", "======= Need more receive data" + nRecieveCountOffset);
								break;
							}
						}
						else
						{
							Logger.Debug("SELDALIO", "======= Need more receive header" + nRecieveCountOffset);
							break;
						}

						/////////////////////// DATA HEADER PROC//////////////////////////////

						int seldalioVersion = (int)SSCPPSSession._seldalioVersion;
						// Fields are read at the offsets RequestMessageSend writes; the version
						// logged below is the expected one, not the value read from the frame.
						int type = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(tempBuffOffset, 3));
						int msgCategory = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 5));

						if (type == (int)CommandType.RESPONSE || type == (int)CommandType.REQUEST || type == (int)CommandType.ACK)
						{
							//처리 계속 수행
						}
						else
						{
							// An unknown type skips only this frame: it has already been removed
							// from the buffer, so the loop moves on to the next one.
							continue;
						}
						int cmd = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 9));
						int pSid = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 13));
						int msgKey = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 17));
						int totalPage = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(tempBuffOffset, 21));
						int currentPage = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(tempBuffOffset, 23));
						int sessionId = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 25));
						int bindingId = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 29));
						int reserved1 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 33));
						int reserved2 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 37));
						int reserved3 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 41));
						int reserved4 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 45));
						int resultCode = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 49));
						int msgSize = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempBuffOffset, 53));

						strSingleMsg = string.Empty;
						if (msgSize > 0)
						{
							// Decodes msgSize bytes from offset 57 as UTF-8; the length check
							// above keeps this inside tempBuffOffset.
							strSingleMsg = ASCIIEncoding.UTF8.GetString(tempBuffOffset, 57, msgSize);
						}

						if (type == (int)CommandType.REQUEST)
						{
							Logger.Debug("SELDALIO", "========================================= CM Rcv[REQUEST] packet ===================================================================");
						}
						else if (type == (int)CommandType.RESPONSE)
						{
							Logger.Debug("SELDALIO", "========================================= CM Rcv[RESPONSE] packet ===================================================================");
						}
						else
						{
							// The only type that can reach this branch is ACK, which is logged
							// under the NOTIFY label.
							Logger.Debug("SELDALIO", "========================================= CM Rcv[NOTIFY] packet ===================================================================");
						}

						Logger.Debug("SELDALIO", "===== _version     : " + seldalioVersion);
						Logger.Debug("SELDALIO", "===== _commandType : " + type);
						Logger.Debug("SELDALIO", "===== _msgCategory : " + msgCategory);
						Logger.Debug("SELDALIO", "===== _command     : " + cmd);
						Logger.Debug("SELDALIO", "===== _messageId   : " + pSid);
						Logger.Debug("SELDALIO", "===== _msgKey      : " + msgKey);
						Logger.Debug("SELDALIO", "===== _totalPage   : " + totalPage);
						Logger.Debug("SELDALIO", "===== _currentPage : " + currentPage);
						Logger.Debug("SELDALIO", "===== _sessionId   : " + sessionId);
						Logger.Debug("SELDALIO", "===== _bindingId   : " + bindingId);
						Logger.Debug("SELDALIO", "===== _reserved1   : " + reserved1);
						Logger.Debug("SELDALIO", "===== _reserved2   : " + reserved2);
						Logger.Debug("SELDALIO", "===== _reserved3   : " + reserved3);
						Logger.Debug("SELDALIO", "===== _reserved4   : " + reserved4);
						Logger.Debug("SELDALIO", "===== _resultCode  : " + resultCode);
						Logger.Debug("SELDALIO", "===== _length      : " + msgSize);

						if (msgSize > 0)
						{
							Logger.Debug("SELDALIO", "===== _data        : " + strSingleMsg);
						}
						Logger.Debug("SELDALIO", "============================================================================================================================");

						// The first frame of a session supplies the session and binding ids that
						// every later outgoing message carries.
						if (_sessionId == 0)
						{
							Logger.Debug("SELDALIO", "===== Session Id Setting [" + sessionId + "]");
							_sessionId = (uint)sessionId;
							_bindingId = (uint)bindingId;
						}
						// Frames whose totalPage is above 1 are pages of one message grouped by
						// msgKey. PacketPageManager collects them and reports when all have
						// arrived; the joined text is then parsed once, and that key's page state
						// is removed. Single-page frames are parsed at once.
						if (totalPage > 1)
						{
							//!!!Fragmentation 처리 수행
							if (msgSize > 0 && strSingleMsg.Length > 0)
							{
								Logger.Debug("SELDALIO", "===== 수신 Fragmentation 메세지 데이타 처리 수행. cmd [" + cmd + "] msgId[" + pSid + "] currentPage[" + currentPage + "] totalPage[" + totalPage + "]");

								tempSpecPage.Initialize();
								Array.Copy(tempBuffOffset, 57, tempSpecPage, 0, msgSize);

								bool completeRcv = m_oPacketPageManager.addPacketPage(msgKey, currentPage, totalPage, tempSpecPage, msgSize);

								if (completeRcv)
								{
									strSpecPage = string.Empty;
									strSpecPage = m_oPacketPageManager.GetMsgComplatePageBytes(msgKey);
									XmlCMAdaptor.XmlParsing(strSpecPage);
									m_oPacketPageManager.RemovePagInfo(msgKey);
								}

							}
							else
							{
								Logger.Warn("SELDALIO", "===== 수신 메세지 데이타 없음!!. cmd [" + cmd + "] msgId[" + pSid + "]");
							}
						}
						else  //페이지 없는 걸로 처리
						{
							//!!! 패킷 처리 바로 수행
							if (msgSize > 0 && strSingleMsg.Length > 0)
							{
								XmlCMAdaptor.XmlParsing(strSingleMsg);

							}
							else
							{
								Logger.Warn("SELDALIO", "===== 수신 메세지 데이타 없음!!. cmd [" + cmd + "] msgId[" + pSid + "]");
							}
						}

						// Only RESPONSE frames close a transaction, and only after their body has
						// been parsed; REQUEST and ACK frames leave the table unchanged.
						if (type == (int)CommandType.RESPONSE)
						{
							if (m_oTransaction.IsExistMessage((uint)msgKey))
							{
								Logger.Debug("SELDALIO", "===== PS 송신 트랜잭션에 존재하는 메세지 cmd [" + cmd + "] msgKey[" + msgKey + "]");
								m_oTransaction.removeTransaction((uint)msgKey);
							}
							else
							{
								Logger.Debug("SELDALIO", "===== PS 송신 트랜잭션에 없는 메세지 cmd [" + cmd + "] msgKey[" + msgKey + "]");
							}
						}
					} //for (;;) Loop. 수신된 데이타 블럭만큼 처리를 수행
				}
			}
			catch (SocketException ex)
			{
				// A SocketException is the usual way out when CloseSession closes the socket or
				// the peer resets the connection.
				Logger.Error("SELDALIO", ex.Message);
				Logger.Error("SELDALIO", ex.StackTrace);
			}
			catch (ThreadAbortException thAbortEx)
			{
				// Raised when CloseSession aborts this thread; the runtime raises it again after
				// this handler, but the finally block still runs.
				Logger.Error("SELDALIO", thAbortEx.Message);
				Logger.Error("SELDALIO", thAbortEx.StackTrace);
			}
			catch (Exception ex)
			{
				Logger.Error("SELDALIO", ex.Message);
				Logger.Error("SELDALIO", ex.StackTrace);
			}
			finally
			{
				// Runs on every exit path, including a close started by CloseSession, so listeners
				// get SELDALIO_Disconnect whenever the receiver stops.
				SessionCMEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
				Logger.Info("SELDALIO", "========================  CM Session Client Receive Thread Terminated.");
			}
		}

	}
}
