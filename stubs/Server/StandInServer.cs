// Stand-in for the phone system's call manager (CM) and presence server (PS): listens on 127.0.0.1 at
// two ports and speaks the console's framing (57-byte big-endian header + UTF-8 XML body) on both.
// This file holds the sockets, the framing, the presence pushes and the standard-input commands;
// CallManager.cs and PresenceServer.cs answer the requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace StandIn
{
	public class Session
	{
		public int m_nId;
		public bool m_bCM;
		public Socket m_oSocket;
		public User m_oUser;
		public bool m_bReady;               // the console's main window has asked for its first lists
		public bool m_bService;             // CM: the attendant is ready for queue calls
		public string m_sNonce = "";        // key of a pending MD5 challenge
		public User m_oPhotoUser;           // PS: whose photo the next UserPhotoInfo pages
		public int m_nPhotoPage;
		public uint m_nLastMsgId;
	}

	/// <summary>One frame from a console: the header fields and the message element of its body.</summary>
	public class Request
	{
		public int m_nCmd;
		public uint m_nMsgId, m_nKey;
		public string m_sName = "", m_sId = "0";
		public XmlElement m_oXml;

		/// <summary>Attribute of the first child element with this name, or "".</summary>
		public string Get(string sElement, string sAttr)
		{
			XmlElement oEle = m_oXml == null ? null : m_oXml[sElement];
			return oEle == null ? "" : oEle.GetAttribute(sAttr);
		}
	}

	public partial class StandInServer
	{
		const string HEAD = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><SSCP>";
		const string TAIL = "</SSCP>";
		const int MAX_BODY = 19943;
		static readonly string[] STATUS_NAMES = { "PcOnline", "PhoneOnline", "PPOnline", "Offline", "CallBusy", "Away", "Working", "Absence", "Conference", "Disconnect" };

		readonly object m_oLock = new object();
		readonly StandInData m_oData;
		readonly List<Session> m_oSessions = new List<Session>();
		readonly List<Call> m_oCalls = new List<Call>();
		TcpListener m_oPsListener, m_oCmListener;
		int m_nNextSession = 1, m_nNextCall = 1001, m_nNextPrompt = 1;
		uint m_nMsgId = 1;
		bool m_bTrace;

		/// <summary>Where connection events are written (standard output by default).</summary>
		public TextWriter Output = Console.Out;

		public StandInServer(string sDataFile)
		{
			m_oData = StandInData.Load(sDataFile);
		}

		public int PsPort { get { return ((IPEndPoint)m_oPsListener.LocalEndpoint).Port; } }
		public int CmPort { get { return ((IPEndPoint)m_oCmListener.LocalEndpoint).Port; } }

		public void Start(int nPsPort, int nCmPort)
		{
			m_oPsListener = new TcpListener(IPAddress.Loopback, nPsPort);
			m_oCmListener = new TcpListener(IPAddress.Loopback, nCmPort);
			m_oPsListener.Start();
			m_oCmListener.Start();
			StartThread(() => AcceptLoop(m_oPsListener, false));
			StartThread(() => AcceptLoop(m_oCmListener, true));
		}

		public void Stop()
		{
			m_oPsListener.Stop();
			m_oCmListener.Stop();
			lock (m_oLock)
			{
				foreach (Session oSession in m_oSessions.ToArray())
				{
					oSession.m_oSocket.Close();
				}
			}
		}

		static void StartThread(ThreadStart oStart)
		{
			Thread oThread = new Thread(oStart);
			oThread.IsBackground = true;
			oThread.Start();
		}

		void Log(string sText)
		{
			if (Output != null)
			{
				Output.WriteLine(sText);
			}
		}

		#region Connections and framing

		void AcceptLoop(TcpListener oListener, bool bCM)
		{
			try
			{
				while (true)
				{
					Socket oSocket = oListener.AcceptSocket();
					oSocket.NoDelay = true;
					Session oSession = new Session();
					oSession.m_bCM = bCM;
					oSession.m_oSocket = oSocket;
					lock (m_oLock)
					{
						oSession.m_nId = m_nNextSession++;
						m_oSessions.Add(oSession);
					}
					StartThread(() => ReadLoop(oSession));
				}
			}
			catch (Exception)
			{
				// the listener was stopped
			}
		}

		void ReadLoop(Session oSession)
		{
			byte[] aHead = new byte[57];
			try
			{
				while (ReadFully(oSession.m_oSocket, aHead))
				{
					int nLength = Get32(aHead, 53);
					if (nLength < 0 || nLength > 1000000)
					{
						break;
					}
					byte[] aBody = new byte[nLength];
					if (!ReadFully(oSession.m_oSocket, aBody))
					{
						break;
					}
					Request oReq = new Request();
					oReq.m_nCmd = Get32(aHead, 9);
					oReq.m_nMsgId = (uint)Get32(aHead, 13);
					oReq.m_nKey = (uint)Get32(aHead, 17);
					if (nLength > 0)
					{
						XmlDocument oDoc = new XmlDocument();
						oDoc.LoadXml(Encoding.UTF8.GetString(aBody));
						foreach (XmlNode oNode in oDoc.DocumentElement.ChildNodes)
						{
							if (oNode is XmlElement)
							{
								oReq.m_oXml = (XmlElement)oNode;
								oReq.m_sName = oReq.m_oXml.GetAttribute("name");
								oReq.m_sId = oReq.m_oXml.HasAttribute("id") ? oReq.m_oXml.GetAttribute("id") : "0";
								break;
							}
						}
					}
					lock (m_oLock)
					{
						if (m_bTrace)
						{
							Log((oSession.m_bCM ? "CM" : "PS") + " " + oSession.m_nId + " <- " + oReq.m_nCmd + " " + Encoding.UTF8.GetString(aBody));
						}
						// The console files a message after sending it, so a quick response can miss it and
						// the message comes again with its old message id: answer again, handle once.
						if (oReq.m_nMsgId != 0 && oReq.m_nMsgId <= oSession.m_nLastMsgId)
						{
							Send(oSession, 1, oReq.m_nCmd, oReq.m_nMsgId, oSession.m_bCM ? oReq.m_nMsgId : oReq.m_nKey, oSession.m_bCM ? HEAD + TAIL : "");
							continue;
						}
						oSession.m_nLastMsgId = oReq.m_nMsgId;
						if (oSession.m_bCM)
						{
							HandleCM(oSession, oReq);
						}
						else
						{
							HandlePS(oSession, oReq);
						}
						Publish();
					}
				}
			}
			catch (Exception ex)
			{
				if (!(ex is SocketException) && !(ex is ObjectDisposedException))
				{
					Log("session " + oSession.m_nId + ": " + ex.Message);
				}
			}
			finally
			{
				lock (m_oLock)
				{
					oSession.m_oSocket.Close();
					m_oSessions.Remove(oSession);
					if (oSession.m_oUser != null)
					{
						Log((oSession.m_bCM ? "CM" : "PS") + " logout: " + oSession.m_oUser.m_sId + " (connection closed)");
					}
					if (oSession.m_bCM)
					{
						m_oPrompts.RemoveAll(p => p.m_oSession == oSession);
					}
					else
					{
						PSLoggedOut(oSession);
					}
					oSession.m_oUser = null;
					Publish();
				}
			}
		}

		static bool ReadFully(Socket oSocket, byte[] aBuffer)
		{
			int nRead = 0;
			while (nRead < aBuffer.Length)
			{
				int n = oSocket.Receive(aBuffer, nRead, aBuffer.Length - nRead, SocketFlags.None);
				if (n <= 0)
				{
					return false;
				}
				nRead += n;
			}
			return true;
		}

		static int Get32(byte[] a, int i)
		{
			return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(a, i));
		}

		static void Put(byte[] a, int i, int nValue, int nSize)
		{
			for (int k = nSize - 1; k >= 0; k--, nValue >>= 8)
			{
				a[i + k] = (byte)nValue;
			}
		}

		/// <summary>
		/// Sends one frame. CM takes types 0, 1 and 3 only, PS 0, 1 and 2; bodies stay under 19943
		/// bytes and use the HEAD/TAIL envelope, which the console's address-book cache cuts by position.
		/// </summary>
		void Send(Session oSession, int nType, int nCmd, uint nMsgId, uint nKey, string sBody)
		{
			byte[] aBody = Encoding.UTF8.GetBytes(sBody);
			if (aBody.Length > MAX_BODY)
			{
				throw new InvalidOperationException("frame body too long: " + aBody.Length);
			}
			byte[] aFrame = new byte[57 + aBody.Length];
			aFrame[0] = 0x51;
			Put(aFrame, 1, 2000, 2);
			Put(aFrame, 3, nType, 2);
			Put(aFrame, 5, oSession.m_bCM ? 1 : 2, 4);
			Put(aFrame, 9, nCmd, 4);
			Put(aFrame, 13, (int)nMsgId, 4);
			Put(aFrame, 17, (int)nKey, 4);
			Put(aFrame, 25, oSession.m_nId, 4);
			Put(aFrame, 29, oSession.m_nId, 4);
			Put(aFrame, 53, aBody.Length, 4);
			Array.Copy(aBody, 0, aFrame, 57, aBody.Length);
			if (m_bTrace)
			{
				Log((oSession.m_bCM ? "CM" : "PS") + " " + oSession.m_nId + " -> " + nCmd + " " + sBody);
			}
			try
			{
				oSession.m_oSocket.Send(aFrame);
			}
			catch (Exception)
			{
				// the reader thread notices the closed connection
			}
		}

		/// <summary>A response to a request: type 1, the request's id; CM keys it by the request's message id.</summary>
		void Reply(Session oSession, Request oReq, int nResult, string sChildren)
		{
			ReplyRaw(oSession, oReq, Result(nResult) + sChildren);
		}

		void ReplyRaw(Session oSession, Request oReq, string sChildren)
		{
			Send(oSession, 1, oReq.m_nCmd, oReq.m_nMsgId, oSession.m_bCM ? oReq.m_nMsgId : oReq.m_nKey,
				HEAD + "<Response" + A("name", oReq.m_sName) + A("id", oReq.m_sId) + ">" + sChildren + "</Response>" + TAIL);
		}

		/// <summary>Unsolicited messages: CM drops type 2 frames, so CM uses 0; PS uses 2.</summary>
		void Push(Session oSession, int nCmd, string sMessages)
		{
			Send(oSession, oSession.m_bCM ? 0 : 2, nCmd, m_nMsgId++, 0, HEAD + sMessages + TAIL);
		}

		static string A(string sName, object oValue)
		{
			return " " + sName + "=\"" + SecurityElement.Escape(Convert.ToString(oValue)) + "\"";
		}

		static string Result(int nResult)
		{
			return "<Result" + A("id", nResult) + A("name", nResult == 0 ? "OK" : "Fail") + "/>";
		}

		static string Result(int nResult, int nTotal, int nPage)
		{
			return "<Result" + A("id", nResult) + A("name", nResult == 0 ? "OK" : "Fail") + A("tp", nTotal) + A("cp", nPage) + "/>";
		}

		/// <summary>Splits list items into pages that each fit one frame.</summary>
		static List<string> Pages(List<string> oItems)
		{
			List<string> oPages = new List<string>();
			StringBuilder oPage = new StringBuilder();
			foreach (string sItem in oItems)
			{
				if (oPage.Length > 0 && Encoding.UTF8.GetByteCount(oPage.ToString() + sItem) > 16000)
				{
					oPages.Add(oPage.ToString());
					oPage.Length = 0;
				}
				oPage.Append(sItem);
			}
			oPages.Add(oPage.ToString());
			return oPages;
		}

		static long Now()
		{
			return (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		#endregion

		#region Presence pushes

		/// <summary>
		/// Tells the presence clients every user status and line status that changed since they were
		/// last told; runs after every request and every typed command.
		/// </summary>
		void Publish()
		{
			StringBuilder oMsgs = new StringBuilder();
			foreach (User oUser in m_oData.m_oUsers)
			{
				if (oUser.m_nStatus != oUser.m_nSentStatus)
				{
					oUser.m_nSentStatus = oUser.m_nStatus;
					oMsgs.Append("<Notify name=\"PresenceNotify\"><US" + A("i", oUser.m_sId) + A("g", oUser.m_sGroup) + A("d", oUser.DisplayName) + A("s", oUser.m_nStatus) + ">");
					if (oUser.m_oDevice != null)
					{
						foreach (string sLine in oUser.m_oDevice.m_oLines)
						{
							oMsgs.Append("<AD" + A("v", sLine) + "/>");
						}
					}
					oMsgs.Append("</US></Notify>");
				}
			}
			foreach (KeyValuePair<string, LineSettings> oLine in m_oData.m_oLines)
			{
				int nStatus = LineStatus(oLine.Key);
				if (nStatus != oLine.Value.m_nSentStatus)
				{
					oLine.Value.m_nSentStatus = nStatus;
					oMsgs.Append("<Notify name=\"AddressPresenceNotify\"><AD" + A("v", oLine.Key) + A("s", nStatus) + ">" + PeerOptions(oLine.Key) + "</AD></Notify>");
				}
			}
			if (oMsgs.Length > 0)
			{
				foreach (Session oSession in PsClients())
				{
					Push(oSession, 406, oMsgs.ToString());
				}
			}
		}

		List<Session> PsClients()
		{
			return m_oSessions.FindAll(s => !s.m_bCM && s.m_bReady && s.m_oUser != null);
		}

		/// <summary>Address status: 11 idle, 12 off hook, 13 in a call, 14 ringing, 15 waiting in the queue.</summary>
		int LineStatus(string sLine)
		{
			foreach (Call oCall in m_oCalls)
			{
				Party oParty = oCall.PartyOf(sLine);
				if (oParty != null)
				{
					if (oCall.m_nPlace == Call.QUEUED)
					{
						return 15;
					}
					return oParty.m_nState == 4 || oParty.m_nState == 9 ? 14 : oParty.m_nState == 1 ? 12 : 13;
				}
			}
			return 11;
		}

		/// <summary>The other side of a busy line's call: internal/external, number, names, phone type.</summary>
		string PeerOptions(string sLine)
		{
			foreach (Call oCall in m_oCalls)
			{
				Party oParty = oCall.PartyOf(sLine);
				Party oPeer = oParty == null ? null : oCall.m_oParties.Find(p => p != oParty);
				if (oPeer != null)
				{
					User oUser = m_oData.LineOwner(oPeer.m_sNumber);
					return "<OP i=\"1000\"" + A("v", oUser != null ? "IN" : "EX") + "/><OP i=\"1010\"" + A("v", oPeer.m_sNumber) + "/>"
						+ "<OP i=\"1011\"" + A("v", oUser != null ? oUser.m_sFirst : "") + "/><OP i=\"1012\"" + A("v", oUser != null ? oUser.m_sLast : oPeer.m_sName) + "/>"
						+ "<OP i=\"1020\"" + A("v", oUser != null ? "P" : "E") + "/>";
				}
			}
			return "";
		}

		#endregion

		#region Typed commands

		const string HELP =
			"commands:\n" +
			"  ring <from-number> [external]   a caller rings the attendant queue\n" +
			"  call <from-number> <to-number>  a caller dials a number (a line, the queue or outside)\n" +
			"  answer <callId|number>          the ringing far end answers\n" +
			"  hangup <callId|number>          that party hangs up (a call id ends the whole call)\n" +
			"  status <userId> <status>        sets a user's presence (0-9 or PcOnline, Away, Offline ...)\n" +
			"  adduser <id> <password> <groupName> <last> <first> <number>   adds a user with one line\n" +
			"  deluser <id>                    removes a user from the directory\n" +
			"  softkeys <group> <key,key,...>  sets the keys of a soft-key group (0 no call, 1 off hook, 2 ringing,\n" +
			"                                  3 ringback/busy, 4 connected, 5 held, 6 conference; keys 1-11) for the next logins\n" +
			"  list                            shows sessions, users and calls\n" +
			"  trace                           prints every frame received and sent (again: stops)\n" +
			"  quit                            stops the server";

		/// <summary>Runs one standard-input command and returns what happened.</summary>
		public string Execute(string sLine)
		{
			string[] aArgs = sLine.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (aArgs.Length == 0)
			{
				return "";
			}
			lock (m_oLock)
			{
				string sResult = Command(aArgs[0].ToLowerInvariant(), aArgs);
				Publish();
				return sResult;
			}
		}

		string Command(string sCmd, string[] aArgs)
		{
			switch (sCmd)
			{
				case "help":
					return HELP;
				case "list":
					return List();
				case "trace":
					m_bTrace = !m_bTrace;
					return "trace " + (m_bTrace ? "on" : "off");
				case "ring":
					if (aArgs.Length < 2)
					{
						break;
					}
					{
						Call oCall = NewCall(aArgs[1], aArgs.Length > 2 && aArgs[2] == "external");
						Route(oCall, m_oData.m_sQueue, 1, 0);
						return "call " + oCall.m_nId + ": " + aArgs[1] + (oCall.m_bExternal ? " (external)" : "") + " rings the attendant queue";
					}
				case "call":
					if (aArgs.Length < 3)
					{
						break;
					}
					{
						Call oCall = NewCall(aArgs[1], false);
						Route(oCall, aArgs[2], 1, 0);
						return "call " + oCall.m_nId + ": " + aArgs[1] + " calls " + aArgs[2] + " (" + Describe(oCall) + ")";
					}
				case "answer":
				case "hangup":
					if (aArgs.Length < 2)
					{
						break;
					}
					{
						int nId;
						bool bId = int.TryParse(aArgs[1], out nId);
						Call oCall = m_oCalls.Find(c => (bId && c.m_nId == nId) || c.PartyOf(aArgs[1]) != null);
						if (oCall == null)
						{
							return "no call " + aArgs[1];
						}
						Party oParty = oCall.PartyOf(aArgs[1]);
						if (sCmd == "answer")
						{
							oParty = oParty ?? oCall.m_oParties.Find(p => p.m_nState == 4 || p.m_nState == 9);
							if (oParty == null || (oParty.m_nState != 4 && oParty.m_nState != 9))
							{
								return "call " + oCall.m_nId + " is not ringing at " + aArgs[1];
							}
							Answer(oCall, oParty);
							return "call " + oCall.m_nId + ": " + oParty.m_sNumber + " answered";
						}
						if (oParty == null || (bId && oCall.m_nId == nId))
						{
							EndCall(oCall);
							return "call " + oCall.m_nId + " ended";
						}
						Leave(oCall, oParty);
						return "call " + oCall.m_nId + ": " + oParty.m_sNumber + " hung up";
					}
				case "softkeys":
					if (aArgs.Length < 3)
					{
						break;
					}
					{
						int nGroup = Int(aArgs[1]);
						int[] aKeys = Array.ConvertAll(aArgs[2].Split(','), Int);
						if (nGroup < 0 || nGroup >= m_aGroupKeys.Length || Array.Exists(aKeys, k => k < 1 || k >= KEY_NAMES.Length))
						{
							return "softkeys: unknown group or key";
						}
						m_aGroupKeys[nGroup] = aKeys;
						return "soft-key group " + nGroup + ": " + string.Join(",", Array.ConvertAll(aKeys, k => KEY_NAMES[k]));
					}
				case "status":
					if (aArgs.Length < 3)
					{
						break;
					}
					{
						User oUser = m_oData.FindUser(aArgs[1]);
						int nStatus = Array.FindIndex(STATUS_NAMES, s => s.Equals(aArgs[2], StringComparison.OrdinalIgnoreCase));
						if (nStatus < 0 && !(int.TryParse(aArgs[2], out nStatus) && nStatus <= 9))
						{
							return "unknown status " + aArgs[2];
						}
						if (oUser == null)
						{
							return "no user " + aArgs[1];
						}
						oUser.m_nStatus = nStatus;
						return aArgs[1] + " is now " + STATUS_NAMES[nStatus];
					}
				case "adduser":
					if (aArgs.Length < 7)
					{
						break;
					}
					{
						string[] aGroup = m_oData.m_oGroups.Find(g => g[1].Equals(aArgs[3], StringComparison.OrdinalIgnoreCase) || g[0] == aArgs[3]);
						if (aGroup == null || m_oData.FindUser(aArgs[1]) != null || m_oData.m_oLines.ContainsKey(aArgs[6]))
						{
							return "adduser: unknown group, or the id or number is taken";
						}
						User oUser = new User();
						oUser.m_sId = aArgs[1];
						oUser.m_sPassword = aArgs[2];
						oUser.m_sVmPassword = "0000";
						oUser.m_sGroup = aGroup[0];
						oUser.m_sLast = aArgs[4];
						oUser.m_sFirst = aArgs[5];
						oUser.m_sTitle = oUser.m_sMobile = oUser.m_sHome = oUser.m_sEmail = oUser.m_sIntro = oUser.m_sPhoto = "";
						oUser.m_sOffice = aArgs[6];
						oUser.m_bOpen = true;
						oUser.m_oDevice = new Device();
						oUser.m_oDevice.m_nId = 1;
						foreach (User oOther in m_oData.m_oUsers)
						{
							if (oOther.m_oDevice != null)
							{
								oUser.m_oDevice.m_nId = Math.Max(oUser.m_oDevice.m_nId, oOther.m_oDevice.m_nId + 1);
							}
						}
						oUser.m_oDevice.m_sType = "IP_200";
						oUser.m_oDevice.m_sName = oUser.DisplayName + " phone";
						oUser.m_oDevice.m_oLines.Add(aArgs[6]);
						m_oData.m_oLines[aArgs[6]] = new LineSettings();
						m_oData.m_oUsers.Add(oUser);
						return DirectoryChanged("added " + oUser.m_sId + " (" + oUser.DisplayName + ", " + aArgs[6] + ") to " + aGroup[1]);
					}
				case "deluser":
					if (aArgs.Length < 2)
					{
						break;
					}
					{
						User oUser = m_oData.FindUser(aArgs[1]);
						if (oUser == null || m_oSessions.Exists(s => s.m_oUser == oUser))
						{
							return oUser == null ? "no user " + aArgs[1] : aArgs[1] + " is logged in";
						}
						m_oData.m_oUsers.Remove(oUser);
						if (oUser.m_oDevice != null)
						{
							oUser.m_oDevice.m_oLines.ForEach(l => m_oData.m_oLines.Remove(l));
						}
						return DirectoryChanged("removed " + oUser.m_sId);
					}
				default:
					return "unknown command " + sCmd + " (try help)";
			}
			return "missing arguments (try help)";
		}

		/// <summary>Raises the directory version and tells the presence clients.</summary>
		string DirectoryChanged(string sWhat)
		{
			m_oData.m_nVersion++;
			foreach (Session oSession in PsClients())
			{
				Push(oSession, 436, "<Notify name=\"AddressBookUpdateNotify\"><AB" + A("i", m_oData.m_sDirectoryId) + A("t", 0) + A("v", m_oData.m_nVersion) + "/></Notify>");
			}
			return sWhat + "; directory version " + m_oData.m_nVersion;
		}

		string List()
		{
			StringBuilder oText = new StringBuilder();
			foreach (Session oSession in m_oSessions)
			{
				oText.AppendLine("session " + oSession.m_nId + " " + (oSession.m_bCM ? "CM" : "PS") + " " + (oSession.m_oUser == null ? "(not logged in)" : oSession.m_oUser.m_sId)
					+ (oSession.m_bService ? " service-ready" : ""));
			}
			foreach (User oUser in m_oData.m_oUsers)
			{
				oText.AppendLine("user " + oUser.m_sId + " " + oUser.DisplayName + " [" + STATUS_NAMES[oUser.m_nStatus] + "] "
					+ (oUser.m_oDevice == null ? "no terminal" : "lines " + string.Join(",", oUser.m_oDevice.m_oLines.ToArray())));
			}
			foreach (Call oCall in m_oCalls)
			{
				oText.AppendLine("call " + oCall.m_nId + ": " + Describe(oCall));
			}
			return oText.ToString().TrimEnd();
		}

		static readonly string[] STATE_NAMES = { "", "offhook", "onhook", "ringback", "ringing", "connected", "busy", "", "hold", "waiting", "", "", "proceed", "", "", "", "", "", "conference" };

		string Describe(Call oCall)
		{
			string sText = oCall.m_nPlace == Call.QUEUED ? "in the queue: " : oCall.m_nPlace == Call.PARKED ? "parked in group " + oCall.m_nParkGroup + ": " : "";
			foreach (Party oParty in oCall.m_oParties)
			{
				sText += oParty.m_sNumber + " " + STATE_NAMES[oParty.m_nState] + " ";
			}
			return sText.Trim();
		}

		#endregion
	}
}
