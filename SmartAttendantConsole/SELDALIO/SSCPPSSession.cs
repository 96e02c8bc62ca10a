/*
 * Maintains a single static TCP client session to a server, exchanging messages that have a
 * 57-byte binary header and an optional UTF-8 XML body. InitializeSession builds the socket and
 * two threads and starts the connector thread. That thread connects, starts the receiver thread,
 * waits until the receiver sets _isInitialized, then queues a ConnectOk event, or a Disconnect
 * event on failure. Outgoing requests and acks go through SendPacket into two serializers that
 * hold a lock on the socket while writing network-order fields. ReceiverThread frames the byte
 * stream into whole messages, rebuilds multi-page bodies, hands XML to XmlPSAdaptor and clears
 * matching transactions when responses arrive. All state is static and shared across threads,
 * including the session and binding ids taken from the first received message.
 */
using SmartAttendantConsole;
using System;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Data;

namespace SmartAttendantConsole.SELDALIO
{
	public class SSCPPSSession
	{
		/// <summary>
		/// Written into every outgoing header and required of every incoming header; a received
		/// header with any other version discards every byte held for reassembly.
		/// </summary>
		public static uint _seldalioVersion = 2000;
		/// <summary>
		/// The value matches the field widths used on both sides: 1 leading byte + 2 version + 2
		/// command type + 4 category + 4 command + 4 message id + 4 key + 2 total page + 2 current
		/// page + 4 session + 4 binding + 16 reserved + 4 result + 4 length = 57.
		/// </summary>
		public static uint _seldalio_header_size = 57;
		public static Socket _seldalioSocket = null ;
		public static IPAddress _seldalioAddress = null ;
		public static IPEndPoint _seldalioEndPoint = null;
		/// <summary>
		/// Zero means no session yet; while it is zero, ReceiverThread adopts the session and
		/// binding ids from the next parsed message, and CloseSession sets it back to zero.
		/// </summary>
		public static uint		_sessionId= 0;
		public static uint		_bindingId = 0;
        /// <summary>
        /// Incremented by getMsgId before each use, so the first message id sent is 1.
        /// </summary>
        public static uint		_sendMsgId = 0;

		public static Thread _threadReceiver;
		public static Thread _threadConnector;		

		/// <summary>
		/// Set by ReceiverThread as it starts; ConnectorSessionThread polls it before announcing
		/// the connection.
		/// </summary>
		public static bool _isInitialized = false;

        public static PacketPageManager m_oPacketPageManager = new PacketPageManager();
		
		public static PSTransactionManager			m_oTransaction = new PSTransactionManager(); 
		 
		/// <summary>
		/// Gates the send methods and the receive loop; it becomes true only after Connect
		/// succeeds.
		/// </summary>
		public static bool							isConnected = false;

		//KeepAlive 임시 값 변수
		public static byte[] inValue = new byte[]{ 1, 0, 0, 0, 0x30, 0x75, 0, 0, 1, 0, 0, 0 }; // on, keep-alive time 30000ms, interval 1ms
		public static byte[] outvalue = new byte[10];

		public SSCPPSSession()
		{}
		
		/// <summary>
		/// Returns false only when parsing the address or creating and configuring the socket
		/// throws; connecting happens later on the connector thread, so a true result does not mean
		/// connected.
		/// </summary>
		public static bool InitializeSession( IntPtr handle, string serverIp, int serverPort ) 
		{			
			// PS Socket을 Create 한다.
			try 
			{
				Logger.Info("SELDALIO", "==== SELDALIO Socket 생성 [" + serverIp + "][ " + serverPort + "]") ;

				// PS Socket Setting
				_seldalioAddress = IPAddress.Parse(serverIp);
				// A colon anywhere in the address text, as in "::1", selects an IPv6 socket below,
				// and dotted text selects IPv4, so the socket family matches this parsed endpoint.
				_seldalioEndPoint = new IPEndPoint(_seldalioAddress, serverPort);
                
				// Socket 객체를 생성한다.
				if (serverIp.LastIndexOf(":") != -1)
				{
					Logger.Info("SELDALIO", "==== SELDALIO IPv6 Socket 생성 [" +  serverIp + "]");

					_seldalioSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
				}
				else
				{
					Logger.Info("SELDALIO", "==== SELDALIO IPv4 Socket 생성 [" + serverIp + "]");
					
					_seldalioSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				}

				// Socket에 대한 설정  수행
				_seldalioSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 1);    // 1: keepalive개시, 0:끊음.

				// Keep Alive 값 전달
				_seldalioSocket.IOControl(IOControlCode.KeepAliveValues, inValue, outvalue);

				Logger.Info("SELDALIO", "======== SELDALIO Socket Created!"); 
			}
			catch( Exception ex )
			{
				Logger.Error("SELDALIO", ex.ToString() ) ;
				isConnected = false;
				return false ;
			}

			// 메세지 송신 및 Connect를 수행해야 한다.
			// 서버와 최초 연결 수행
		
			_threadReceiver = new Thread(new ThreadStart(ReceiverThread));
			// Both threads are foreground threads, so the process does not exit while either one
			// is still running.
			_threadReceiver.IsBackground = false;

			_threadConnector = new Thread(new ThreadStart(ConnectorSessionThread));
			_threadConnector.IsBackground = false;
			
			// 이벤트 구독을 시작 수행 (큐를 비우므로 Connect 결과보다 먼저)

			SessionPSEventManager.InitializeSessionEvent();
			_threadConnector.Start();
			
			return true ;
		}
		
		/// <summary>
		/// Runs once per InitializeSession call; Connect blocks until the server accepts or the
		/// attempt throws.
		/// </summary>
		public static void ConnectorSessionThread()
		{
			Logger.Info("SELDALIO", "==============================================================================================================================") ;
			Logger.Info("SELDALIO", "======================== PS Session Client Connect Thread =======================================================================") ;
			
			try 
			{
				Logger.Info("SELDALIO", "==== SELDALIO Connecting to [" + _seldalioEndPoint.Address.ToString() + "][ " + _seldalioEndPoint.Port.ToString() + "]") ;
				// Socket 객체를 Connect 한다.

				_seldalioSocket.Connect(_seldalioEndPoint);
				
				Logger.Info("SELDALIO", "======== SELDALIO Connected!");
				
				isConnected = true;
				
				// The receiver starts only after Connect succeeds, because Receive needs a
				// connected socket.
				_threadReceiver.Start();

				// Polls every 100 ms until ReceiverThread sets the flag, so ConnectOk is queued
				// only after the receive thread has begun running.
				while ( _isInitialized == false )
				{					
					Logger.Debug("SELDALIO", "==== Wait SELDALIO Session Initialize" );
					Thread.Sleep(100);
				}

				// 세션이 등록완료 되었다는 정보를 PSAdaptor로 전달한다.
				SessionPSEventManager.addSessionEvent((int)Cmds.SELDALIO_ConnectOk, 0, 0, 0, null);
			}
			catch ( Exception ex ) 
			{
				Logger.Error("SELDALIO", ex.ToString() ) ;
				isConnected = false;		
				// A failed connect is reported through the same Disconnect event that the send and
				// receive paths use.
				SessionPSEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
			}

			Logger.Info("SELDALIO", "========================  PS Session Client Connect Thread Terminated.") ;
		}/* end of ConnectorSessionThread */
		
		/// <summary>
		/// Does nothing unless connected; otherwise it clears the flags first, so that send methods
		/// skip and the receive loop's checks fail, then empties pending transactions, closes the
		/// socket and aborts the threads, logging and rethrowing any exception.
		/// </summary>
		public static void CloseSession() 
		{
			if ( isConnected == false )
			{
				return ;
			}

			try 
			{			
				// With the id back at zero, the next session takes its ids from its first received
				// message.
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
						// Aborting raises ThreadAbortException inside ReceiverThread, which its
						// catch logs before the finally block queues a Disconnect event.
						_threadReceiver.Abort();
					}
					
					_threadReceiver = null;
				}
				
				if ( _threadConnector != null )
				{
					if (_threadConnector.IsAlive) 
					{						
						_threadConnector.Abort();
					}
					
					_threadReceiver = null;
				}

				Logger.Info("SELDALIO", "SELDALIO Session Closed!");		
				
				SessionPSEventManager.CloseSessionEvent();
			}
			catch( Exception e ) 
			{
				Logger.Info("SELDALIO", e.StackTrace);
				throw e;
			}
		} // end of close_session
		
		/// <summary>
		/// Reads the local endpoint assigned to the socket; this is meaningful only after Connect
		/// and needs _seldalioSocket to be non-null.
		/// </summary>
		public static int getBindLocalPort() 
		{			
			IPEndPoint localEp = (IPEndPoint)_seldalioSocket.LocalEndPoint;
			return localEp.Port;
		}
		
		public static string getLocalIp() 
		{		
			IPEndPoint localEp = (IPEndPoint)_seldalioSocket.LocalEndPoint;
			return localEp.Address.ToString();
		}

		/// <summary>
		/// Shares the socket lock with the two serializers, so id increments are serialized with
		/// sends; locking a null socket throws ArgumentNullException, so this fails once
		/// CloseSession has cleared the socket.
		/// </summary>
		public static uint getMsgId()
		{
			uint	rtnVal = 0;
			
			lock (_seldalioSocket)
			{
				_sendMsgId++;
				rtnVal = _sendMsgId;
			}
				
			return rtnVal;
		}
		
		/// <summary>
		/// The cmd argument has no effect on the result; every message gets the PS category.
		/// </summary>
		public static int getSeldalioMsgCategory(int cmd) 
		{
			int category = 0;

			category = (int)SeldalioMsgCategory.MsgCategory_PS;

			return category;
		}
		
		/// <summary>
		/// Echoes the request's version, message id, command type, command, key, page numbers and
		/// category, and fills in the current session and binding ids and the given result; length
		/// 0 means the ack is the 57-byte header alone.
		/// </summary>
		public static void RequestAckSend(SELDALIORequestMsg msg, SELDALIOStatus result)
		{
			if ( isConnected == false )
			{
				return ;
			}

			SELDALIOResponseMsg objResponse = new SELDALIOResponseMsg(msg._version, msg._messageId, msg._commandType, msg._command, _sessionId, (int)result, 0, msg._msgKey, msg._totalPage, msg._currentPage, msg._msgCategory, _bindingId, null);
			SendPacket(CommandType.ACK, objResponse);
		}
		
		/// <summary>
		/// Sends without registering a transaction, unlike RequestSend and RequsetReSend.
		/// </summary>
		public static void RequestTransactionSend(SELDALIORequestMsg msg)
		{
			if ( isConnected == false )
			{
				return ;
			}
		
			SendPacket(CommandType.REQUEST, msg);
		}

		/// <summary>
		/// Sends the existing message unchanged, keeping its message id, and registers it with the
		/// transaction manager again.
		/// </summary>
		public static void RequsetReSend(SELDALIORequestMsg msg)
		{
			if ( isConnected == false )
			{
				return ;
			}
		
			SendPacket(CommandType.REQUEST, msg);
			m_oTransaction.addTransaction(msg);
		}
		
		/// <summary>
		/// Assigns a fresh message id and stamps the current session and binding ids; xml.Length
		/// counts characters and is replaced by the UTF-8 byte count during serialization, and a
		/// null xml throws here and is rethrown.
		/// </summary>
		public static void RequestSend(int cmd, uint	msgKey, int totalPage, int currentPage, string xml)
		{
			try 
			{
				if ( isConnected == false )
				{
					return ;
				}

				int			msgCategory = getSeldalioMsgCategory(cmd);
				uint		msgId = getMsgId();
				
				SELDALIORequestMsg objRequest = new SELDALIORequestMsg(_seldalioVersion, msgId, 0, cmd, _sessionId, xml.Length, msgKey, totalPage, currentPage, msgCategory, _bindingId, xml);
				SendPacket(CommandType.REQUEST, objRequest);

				// Send Transaction에 대한 내용 추가 수행;KeepAlive 예외 등록
				if ( cmd != (int)Cmds.SELDALIO_KeepAlive )
				{
					// KeepAlive requests are not tracked; every other request stays in the
					// transaction manager until ReceiverThread removes the entry matching a
					// RESPONSE's msgKey.
					m_oTransaction.addTransaction(objRequest);
				}
			}
			catch( Exception e ) 
			{
				throw e;
			}
		}
		
		/// <summary>
		/// REQUEST goes to RequestMessageSend, and RESPONSE or ACK goes to ResponseMessageSend; any
		/// other type is dropped without notice, and a packet of the wrong class makes the cast
		/// throw, which is rethrown.
		/// </summary>
		public static void SendPacket(CommandType type, object packet)
		{
			try 
			{
				if (type == CommandType.REQUEST) 
				{
					SELDALIORequestMsg objRequestMsg = (SELDALIORequestMsg)packet;
					RequestMessageSend(objRequestMsg);
				} 
				else if (type == CommandType.RESPONSE || type == CommandType.ACK) 
				{
					SELDALIOResponseMsg objResponseMsg = (SELDALIOResponseMsg)packet;
					ResponseMessageSend(objResponseMsg);
				}
			}
			catch( Exception e ) 
			{
				throw e;
			}
		}
		
		/// <summary>
		/// Serializes a request while holding a lock on the socket, so concurrent senders cannot
		/// interleave bytes on the stream; socket and encoding errors are logged and turned into a
		/// Disconnect event instead of propagating.
		/// </summary>
		public static void RequestMessageSend(SELDALIORequestMsg	msg) 
		{
			byte[]	sendByteBuf = new byte[4096]; 
			byte[]	dataStreamBuf = new byte[4096];
			Socket	lockSocket = _seldalioSocket;

			Monitor.Enter(lockSocket);
			
			try 
			{
				// Replaces _length with the UTF-8 byte count so the header matches the body
				// written below; for example, the one-character string "가" gives 3. A message
				// whose _length is 0 sends no body even if _data is set.
				if ( msg._length > 0 ) 
				{
					dataStreamBuf.Initialize();
					dataStreamBuf = Encoding.UTF8.GetBytes(msg._data);
					int	dwDataLength = dataStreamBuf.Length;
					msg._length = dataStreamBuf.Length;
				}
				else 
				{
					int	dwDataLength = msg._length;
				}

				Logger.Debug("SELDALIO", "========================================= PS Send packet ===================================================================") ;

				Logger.Debug("SELDALIO", "===== _version     : " + msg._version );
				Logger.Debug("SELDALIO", "===== _commandType : " + msg._commandType );
				Logger.Debug("SELDALIO", "===== _msgCategory : " + msg._msgCategory );
				Logger.Debug("SELDALIO", "===== _command     : " + msg._command );
				Logger.Debug("SELDALIO", "===== _messageId   : " + msg._messageId );
				Logger.Debug("SELDALIO", "===== _msgKey      : " + msg._msgKey );
				Logger.Debug("SELDALIO", "===== _totalPage   : " + msg._totalPage );
				Logger.Debug("SELDALIO", "===== _currentPage : " + msg._currentPage );
				Logger.Debug("SELDALIO", "===== _sessionId   : " + msg._sessionId );
				Logger.Debug("SELDALIO", "===== _bindingId   : " + msg._bindingId );
				Logger.Debug("SELDALIO", "===== _reserved1   : " + msg._reserved1 );
				Logger.Debug("SELDALIO", "===== _reserved2   : " + msg._reserved2 );
				Logger.Debug("SELDALIO", "===== _reserved3   : " + msg._reserved3 );
				Logger.Debug("SELDALIO", "===== _reserved4   : " + msg._reserved4 );
				Logger.Debug("SELDALIO", "===== _resultCode  : " + msg._resultCode );
				Logger.Debug("SELDALIO", "===== _length      : " + msg._length );

				if ( msg._length > 0 )
				{
					Logger.Debug("SELDALIO", "===== _data        : " + msg._data );
				}
				
				Logger.Debug("SELDALIO", "============================================================================================================================") ;
				
				// Each field is written big-endian in the order ReceiverThread reads it, ending
				// with the 4-byte length at offset 53 and the body at offset 57.
				MemoryStream objStream = new MemoryStream();
				BinaryWriter objWriter = new BinaryWriter(objStream);
				objWriter.Write((byte)81);
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._version)); // SSCPheader에서 2byte로 고정이기 때문
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._commandType));  // SSCPheader에서 2byte로 고정이기 때문 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._msgCategory));
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._command));
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._messageId));
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._msgKey));
				// Page numbers must fit in a signed 16-bit value, up to 32767; the cast truncates
				// larger values.
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._totalPage)); // SSCPheader에서 2byte로 고정이기 때문 
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._currentPage));// SSCPheader에서 2byte로 고정이기 때문
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._sessionId));
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._bindingId));
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved1)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved2)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved3)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved4)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._resultCode));
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._length));
				
				if ( msg._length != 0) 
				{
					dataStreamBuf.Initialize();
					dataStreamBuf = Encoding.UTF8.GetBytes(msg._data);
					objWriter.Write(dataStreamBuf);
				}
				
				sendByteBuf.Initialize();
				sendByteBuf = objStream.ToArray();
				
				// If the flag has dropped since the caller checked it, the fully built packet is
				// discarded with a log line instead of an error.
				if ( isConnected == true )
				{
					_seldalioSocket.Send(sendByteBuf);
				}
				else 
				{
					Logger.Info("SELDALIO", "======= Presence Server Disconneted. Data Send Skip...");
				}
				
				objWriter.Close();
			}
			catch( Exception e ) 
			{
				Logger.Error("SELDALIO", e.StackTrace);

				SessionPSEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
			}

			Monitor.Exit(lockSocket);
		}
		
		
		/// <summary>
		/// Uses the same wire layout, locking and error handling as RequestMessageSend, for
		/// RESPONSE and ACK messages.
		/// </summary>
		public static void ResponseMessageSend(SELDALIOResponseMsg msg)
		{
			byte[]		sendByteBuf = new byte[4096];
			byte[]		dataStreamBuf = new byte[4096];
			Socket		lockSocket = _seldalioSocket;

			Monitor.Enter(lockSocket);
			
			try 
			{                              
				if (msg._length > 0) 
				{
					dataStreamBuf.Initialize();
					dataStreamBuf = Encoding.UTF8.GetBytes(msg._data); 

					int	dwDataLength = dataStreamBuf.Length;
					msg._length = dataStreamBuf.Length;
				} 
				else 
				{
					int	dwDataLength = msg._length;
				}
				
				Logger.Debug("SELDALIO", "========================================= PS Send packet ===================================================================") ;
				
				Logger.Debug("SELDALIO", "===== _version     : " + msg._version );
				Logger.Debug("SELDALIO", "===== _commandType : " + msg._commandType );
				Logger.Debug("SELDALIO", "===== _msgCategory : " + msg._msgCategory );
				Logger.Debug("SELDALIO", "===== _command     : " + msg._command );
				Logger.Debug("SELDALIO", "===== _messageId   : " + msg._messageId );
				Logger.Debug("SELDALIO", "===== _msgKey      : " + msg._msgKey );
				Logger.Debug("SELDALIO", "===== _totalPage   : " + msg._totalPage );
				Logger.Debug("SELDALIO", "===== _currentPage : " + msg._currentPage );
				Logger.Debug("SELDALIO", "===== _sessionId   : " + msg._sessionId );
				Logger.Debug("SELDALIO", "===== _bindingId   : " + msg._bindingId );
				Logger.Debug("SELDALIO", "===== _reserved1   : " + msg._reserved1 );
				Logger.Debug("SELDALIO", "===== _reserved2   : " + msg._reserved2 );
				Logger.Debug("SELDALIO", "===== _reserved3   : " + msg._reserved3 );
				Logger.Debug("SELDALIO", "===== _reserved4   : " + msg._reserved4 );
				Logger.Debug("SELDALIO", "===== _resultCode  : " + msg._resultCode );
				Logger.Debug("SELDALIO", "===== _length      : " + msg._length );

				if ( msg._length > 0 )
				{
					Logger.Debug("SELDALIO", "===== _data        : " + msg._data );
				}
				
				Logger.Debug("SELDALIO", "============================================================================================================================") ;
				
				MemoryStream objStream = new MemoryStream();
				BinaryWriter objWriter = new BinaryWriter(objStream);
				objWriter.Write((byte)81);
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._version)); // SSCPheader에서 2byte로 고정이기 때문
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._commandType));  // SSCPheader에서 2byte로 고정이기 때문 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._msgCategory));
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._command));
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._messageId));
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._msgKey));
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._totalPage)); // SSCPheader에서 2byte로 고정이기 때문 
				objWriter.Write(IPAddress.HostToNetworkOrder((Int16)msg._currentPage)); // SSCPheader에서 2byte로 고정이기 때문 
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._sessionId));
				objWriter.Write(IPAddress.HostToNetworkOrder((int)msg._bindingId));
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved1)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved2)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved3)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._reserved4)); 
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._resultCode));
				objWriter.Write(IPAddress.HostToNetworkOrder(msg._length));
				
				if (msg._length != 0) 
				{
					dataStreamBuf.Initialize();
					dataStreamBuf = Encoding.UTF8.GetBytes(msg._data);
					objWriter.Write(dataStreamBuf);
				}
				
				sendByteBuf.Initialize();
				sendByteBuf = objStream.ToArray();
				
				if (isConnected == true) 
				{
					_seldalioSocket.Send(sendByteBuf);
				} 
				else 
				{
					Logger.Info("SELDALIO", "======= Presence Server Disconneted. Data Send Skip...");
				}
				
				objWriter.Close();
			}
			catch( Exception e ) 
			{
				Logger.Error("SELDALIO", e.StackTrace);

				SessionPSEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
			}

			Monitor.Exit(lockSocket);
		}
		
		/// <summary>
		/// Runs from just after Connect until the connection ends, framing the stream into messages
		/// and dispatching their XML; the finally block queues a Disconnect event on every exit,
		/// including after CloseSession.
		/// </summary>
		public static void ReceiverThread() 
		{
			Logger.Info("SELDALIO", "==============================================================================================================================") ;
			Logger.Info("SELDALIO", "======================== PS Session Client Receive Thread =======================================================================") ;
			
			// The buffer sizes set the limits: one Receive reads at most 20000 bytes, unparsed
			// stream bytes are held up to 200000, one message body may be at most 19943 bytes
			// (20000 - 57), and one page at most 9192 bytes.
			byte[]	rcvBytesBuf = new byte[20000];
			byte[]	tempRcvBytesBuf = new byte[20000];
			byte[]	recivedBytesBuf = new byte[200000];
			byte[]	tempBytesBuf = new byte[200000];
			byte[]	pageByte = new byte[9192];

			string	xmlComplatePageString = string.Empty;
			string	dataStream = string.Empty;
			 
			int	 receiveCount = 0;
			int	 curBundleSize = 0;
			
			// Setting this before the loop releases ConnectorSessionThread's wait; only
			// CloseSession sets it back to false.
			_isInitialized = true;

			try
			{
				// 데이타 수신 수행
				while( isConnected == true ) 
				{ 
					rcvBytesBuf.Initialize();
	
// Receive 실행하기 이전에 처리를 수행한다.
					if ( isConnected == false )
					{
						Logger.Info("SELDALIO", "======= Presence Server Disconneted.") ;
						break;
					}

					if ( _seldalioSocket == null )
					{
						Logger.Info("SELDALIO", "======= Presence Server Disconneted.") ;
						break;
					}

					if ( _seldalioSocket.Connected == false )
					{
						Logger.Info("SELDALIO", "======= Presence Server Disconneted.") ;
						break;
					}

					receiveCount = _seldalioSocket.Receive(rcvBytesBuf, SocketFlags.Partial);

					// Zero bytes from Receive means the peer closed the connection, which ends the
					// loop.
					if ( receiveCount == 0 ) 
					{
						break;
					}

// Receive 메서드 수행 이후에 Socket 정보 확인 수행
					if ( isConnected == false )
					{
						Logger.Info("SELDALIO", "======= Presence Server Disconneted.") ;
						break;
					}

					if ( _seldalioSocket.Connected == false )
					{
						Logger.Info("SELDALIO", "======= Presence Server Disconneted.") ;
						break;
					}
					
					Logger.Debug("SELDALIO", "======= nReceiveCount[" + receiveCount + "]");

					// If the new chunk would overflow the 200000-byte buffer, every held byte is
					// dropped and framing restarts with this chunk.
					if ( curBundleSize + receiveCount > recivedBytesBuf.Length )
					{
						recivedBytesBuf.Initialize();
						curBundleSize = 0;
						Logger.Info("SELDALIO", "======= Invalid Message, Initialize Message Buffer.") ;
					}

					Array.Copy(rcvBytesBuf, 0, recivedBytesBuf, curBundleSize, receiveCount);
					curBundleSize = curBundleSize + receiveCount;

					Logger.Debug("SELDALIO", "======= Total nMessageSize[" + curBundleSize + "]");

					// Extracts as many complete messages as the buffer holds; each break either
					// waits for more bytes or follows a discard.
					while (true) 
					{
						int	 nVersion;
						int	 nCommandType;
						int	 nMessageId;
						int	 nCategory;
						int	 nCmd;
						int	 nCmdKey;
						int	 nTotalPage;
						int	 nCurrPage;
						int	 nClientId;
						int	 nBindingId;
						int  nReserved1;
						int  nReserved2;
						int  nReserved3;
						int  nReserved4;
						int	 retCode;
						int	 nLen;
						int	 nMessageSize;

						// At least a full header must be present before the version and length
						// fields can be read.
						if (curBundleSize >= 57) 
						{
							nVersion		= IPAddress.NetworkToHostOrder(BitConverter.ToInt16(recivedBytesBuf, 1)); // SELDALIOHeader에 2byte로 정의됨.
							
							// Anything with a different version is treated as invalid; the whole
							// buffer is discarded rather than searched for the next header.
							if ( nVersion != (int)_seldalioVersion )
							{
								recivedBytesBuf.Initialize();
								curBundleSize = 0;
								Logger.Info("SELDALIO", "======= Invalid Message, Initialize Message Buffer.") ;
								break;
							}
							else 
							{
								nLen			= IPAddress.NetworkToHostOrder(BitConverter.ToInt32(recivedBytesBuf, 53));

								// A length outside 0..19943 cannot fit tempRcvBytesBuf, so all
								// held bytes are discarded.
								if ( nLen < 0 || nLen > tempRcvBytesBuf.Length - 57 )
								{
									recivedBytesBuf.Initialize();
									curBundleSize = 0;
									Logger.Info("SELDALIO", "======= Invalid Message, Initialize Message Buffer.") ;
									break;
								}

								// For example, nLen 100 gives a 157-byte message: with 300 bytes
								// held, 157 are copied to tempRcvBytesBuf, the other 143 move to
								// the front, and the loop tries them next.
								nMessageSize	= nLen + 57;

								if (curBundleSize < nMessageSize) 
								{
									Logger.Debug("SELDALIO", "======= Need more receive data" + receiveCount);
									break;
								}
								else 
								{
									tempRcvBytesBuf.Initialize();
									Array.Copy(recivedBytesBuf, 0, tempRcvBytesBuf, 0, nMessageSize);
									// Leftover bytes go through tempBytesBuf so that the next
									// message starts at offset 0, which is where the header reads
									// expect it.
									if (curBundleSize > nMessageSize) 
									{
										tempBytesBuf.Initialize();
										int nResidue = curBundleSize - nMessageSize;
										tempBytesBuf.Initialize();
										Array.Copy(recivedBytesBuf, nMessageSize, tempBytesBuf, 0, nResidue);
										recivedBytesBuf.Initialize();
										Array.Copy(tempBytesBuf, 0, recivedBytesBuf, 0, nResidue);
										curBundleSize = nResidue;
										Logger.Debug("SELDALIO", "======= Complete Message size:[" + nMessageSize + "] Remain Message Size[" + curBundleSize + "]");
									}
									else 
									{
										recivedBytesBuf.Initialize();
										curBundleSize = 0;
									}
								}
							}
						}
						else 
						{
							Logger.Debug("SELDALIO", "======= Need more receive header" + receiveCount);
							break;
						}

							
						// The version was already checked equal to the constant, so the constant
						// is used.
						nVersion		= (int)_seldalioVersion;
						nCommandType	= IPAddress.NetworkToHostOrder(BitConverter.ToInt16(tempRcvBytesBuf, 3)); // SELDALIOHeader에 2byte로 정의됨.
						nCategory		= IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf,  5));
						
						// Other command types, such as ACK, are removed from the buffer but are
						// neither parsed nor dispatched.
						if (nCommandType == (int)CommandType.REQUEST || nCommandType == (int)CommandType.RESPONSE || nCommandType == (int)CommandType.NOTIFY) 
						{
							nCmd			= IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 9));
							nMessageId = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 13));
							nCmdKey			= IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 17));
							nTotalPage		= IPAddress.NetworkToHostOrder(BitConverter.ToInt16(tempRcvBytesBuf, 21)); // SELDALIOHeader에 2byte로 정의됨.
							nCurrPage		= IPAddress.NetworkToHostOrder(BitConverter.ToInt16(tempRcvBytesBuf, 23)); // SELDALIOHeader에 2byte로 정의됨.
							nClientId		= IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 25));
							nBindingId = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 29));
							nReserved1 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 33));
							nReserved2 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 37));
							nReserved3 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 41));
							nReserved4 = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 45));
							retCode			= IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 49));
							nLen			= IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tempRcvBytesBuf, 53));

							dataStream = string.Empty;
							if (nLen > 0)
							{
								dataStream = Encoding.UTF8.GetString(tempRcvBytesBuf, 57, nLen);
							}

							if ( nCommandType == (int)CommandType.REQUEST ) 
							{
								Logger.Debug("SELDALIO", "========================================= PS Rcv[REQUEST] packet ===================================================================") ;
							} 
							else if (nCommandType == (int)CommandType.RESPONSE)
							{
								Logger.Debug("SELDALIO", "========================================= PS Rcv[RESPONSE] packet ===================================================================") ;
							} 
							else
							{
								Logger.Debug("SELDALIO", "========================================= PS Rcv[NOTIFY] packet ===================================================================") ;
							}

							Logger.Debug("SELDALIO", "===== _version     : " + nVersion );
							Logger.Debug("SELDALIO", "===== _commandType : " + nCommandType );
							Logger.Debug("SELDALIO", "===== _msgCategory : " + nCategory );
							Logger.Debug("SELDALIO", "===== _command     : " + nCmd );
							Logger.Debug("SELDALIO", "===== _messageId   : " + nMessageId );
							Logger.Debug("SELDALIO", "===== _msgKey      : " + nCmdKey );
							Logger.Debug("SELDALIO", "===== _totalPage   : " + nTotalPage );
							Logger.Debug("SELDALIO", "===== _currentPage : " + nCurrPage );
							Logger.Debug("SELDALIO", "===== _sessionId   : " + nClientId );
							Logger.Debug("SELDALIO", "===== _bindingId   : " + nBindingId );
							Logger.Debug("SELDALIO", "===== _reserved1   : " + nReserved1 );
							Logger.Debug("SELDALIO", "===== _reserved2   : " + nReserved2 );
							Logger.Debug("SELDALIO", "===== _reserved3   : " + nReserved3 );
							Logger.Debug("SELDALIO", "===== _reserved4   : " + nReserved4 );
							Logger.Debug("SELDALIO", "===== _resultCode  : " + retCode );
							Logger.Debug("SELDALIO", "===== _length      : " + nLen );
								
							if ( nLen > 0 )
							{
								Logger.Debug("SELDALIO", "===== _data        : " + dataStream );
							}

							Logger.Debug("SELDALIO", "============================================================================================================================") ;

							// While no session exists, the ids from this message are stamped on
							// every later outgoing message.
							if ( _sessionId == 0 )
							{
								Logger.Debug("SELDALIO", "===== Session Id Setting [" + nClientId + "]");
								_sessionId = (uint)nClientId;
								_bindingId = (uint)nBindingId;
							}
							
							// Multi-page bodies are collected per msgKey; a page longer than
							// pageByte's 9192 bytes is logged and dropped.
							if (nTotalPage > 1) // Fragmentation 메세지인 경우 처리
							{
								if ( nLen > pageByte.Length )
								{
									Logger.Info("SELDALIO", "===== Invalid Page Size. cmd [" + nCmd + "] msgId[" + nMessageId + "] length[" + nLen + "]");
								}
								else if ( nLen > 0 && dataStream.Length > 0 )
								{
									Logger.Debug("SELDALIO", "===== 수신 Fragmentation 메세지 데이타 처리 수행. cmd [" + nCmd + "] msgId[" + nMessageId + "] currentPage[" + nCurrPage + "] totalPage[" + nTotalPage + "]"); 

									pageByte.Initialize();
									Array.Copy(tempRcvBytesBuf, 57, pageByte, 0, nLen);
									
									// MemoryManager에 페이지정보와 받은 데이터를 넣는다.
									bool isComplatePage = m_oPacketPageManager.addPacketPage(nCmdKey, nCurrPage, nTotalPage, pageByte, nLen);
									// Only when PacketPageManager reports all pages present is the
									// assembled text parsed; its stored pages are then removed so
									// the same key can be reused.
									if( isComplatePage ) 
									{
										xmlComplatePageString = string.Empty;
										xmlComplatePageString = m_oPacketPageManager.GetMsgComplatePageBytes(nCmdKey);										

										// XML Parsing 수행
										XmlPSAdaptor.XmlParsing(xmlComplatePageString);
										
// Fragmentation 메세지의 경우 메세지의 데이터가 메모리에 남기 때문에 처리후 초기화를 수행해 주어야 한다.
										m_oPacketPageManager.RemovePagInfo(nCmdKey);
									}
								} 
								else 
								{
									Logger.Info("SELDALIO", "===== 수신 메세지 데이타 없음!!. cmd [" + nCmd + "] msgId[" + nMessageId + "]");	
								}
							}
							else 
							{
								// A single-page body is parsed directly from the decoded text.
								if ( nLen > 0 && dataStream.Length > 0 )
								{
									// XML Parsing 수행
									XmlPSAdaptor.XmlParsing(dataStream);
								}
								else 
								{
									Logger.Info("SELDALIO", "===== 수신 메세지 데이타 없음!!. cmd [" + nCmd + "] msgId[" + nMessageId + "]");	
								}
							}

							// Session 서버에 Request 후 ResponseMessage를 받았으면 트랜잭션 테이블에 정보를 제거한다.
							if ( nCommandType == (int)CommandType.RESPONSE )
							{
								// After the body is handled, a RESPONSE clears the pending
								// transaction whose key equals its msgKey; an unknown key is only
								// logged.
								if(m_oTransaction.IsExistMessage((uint)nCmdKey))
								{
									Logger.Debug("SELDALIO", "===== PS 송신 트랜잭션에 존재하는 메세지 cmd [" + nCmd + "] msgKey[" + nCmdKey + "]");	
									m_oTransaction.removeTransaction((uint)nCmdKey);
								}
								else 
								{
									Logger.Debug("SELDALIO", "===== PS 송신 트랜잭션에 없는 메세지 cmd [" + nCmd + "] msgKey[" + nCmdKey + "]");	
								}
							}
						}
					}
				}	// while
			}
			catch (SocketException  e) 
			{
				// Socket errors, the abort from CloseSession and any other exception are all
				// logged, and the thread then falls through to finally.
				Logger.Error("SELDALIO", e.Message ) ;			
				Logger.Error("SELDALIO", e.StackTrace ) ;			
			}
			catch (ThreadAbortException e) 
			{
				Logger.Error("SELDALIO", e.Message ) ;			
				Logger.Error("SELDALIO", e.StackTrace ) ;	
			}
			catch (Exception e) 
			{
				Logger.Error("SELDALIO", e.Message ) ;			
				Logger.Error("SELDALIO", e.StackTrace ) ;			
			}
			finally 
			{
				// This Disconnect event is queued even when the loop ended because Receive
				// returned 0 or the flags were cleared.
				SessionPSEventManager.addSessionEvent((int)Cmds.SELDALIO_Disconnect, 0, 0, 0, null);
				Logger.Info("SELDALIO", "========================  PS Session Client Receive Thread Terminated.") ;
			}
		}

	}
}
