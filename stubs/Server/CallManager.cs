// Stand-in for the phone system's call manager (CM): logs consoles in to their terminal, keeps every
// call's state as a switch would and tells each console's terminal about it (CallInfo,
// CallStateInfo, SelectSoftKeys, DisplayText, DisplayIndicator, CallIndication, ActionDescript,
// Prompt), and answers the console's requests.
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace StandIn
{
	public partial class StandInServer
	{
		// Soft keys (id = index) and their descriptions.
		static readonly string[] KEY_NAMES = { "", "NewCall", "Redial", "Pickup", "GPickup", "EndCall", "Answer", "Hold", "Resume", "AddParty", "Parties", "Layout" };
		static readonly string[] KEY_DESCS = { "", "Go off hook for a new call", "Dial the last number again", "Answer the oldest call in the queue",
			"Pick up the oldest parked call", "End or refuse the call", "Answer the ringing call", "Put the call on hold", "Take the call off hold",
			"Add a party to a conference", "Show the participant list", "Change the conference layout" };
		// Soft-key groups: 0 no call (dial), 1 off hook, 2 ringing, 3 ringback/busy, 4 connected, 5 held, 6 conference.
		// The end key sits where the console's hang-up shortcut presses it (F4 off hook, F1 ringing, F2 connected).
		// The softkeys command changes a group; consoles get it at their next login.
		readonly int[][] m_aGroupKeys = { new[] { 1, 2, 3, 4 }, new[] { 2, 3, 4, 5 }, new[] { 5, 6 }, new[] { 5 }, new[] { 7, 5, 9 }, new[] { 8, 5 }, new[] { 9, 5, 10, 11 } };
		// Soft-key group for each CallState (index).
		static readonly int[] GROUP_OF_STATE = { 0, 1, 0, 3, 2, 4, 3, 0, 5, 2, 0, 0, 3, 0, 0, 0, 0, 0, 6 };

		class Prompt
		{
			public int m_nId;
			public Session m_oSession;
			public Call m_oCall;
			public Party m_oParty;
		}

		readonly List<Prompt> m_oPrompts = new List<Prompt>();

		void HandleCM(Session oSession, Request oReq)
		{
			// The console keeps every message but 217 until a response with its message id comes back
			// (and sends it again); notifications, the prompt answer and the keep-alive get an empty one.
			if (oReq.m_nCmd != 217 && (oReq.m_oXml == null || oReq.m_oXml.Name != "Request"))
			{
				Send(oSession, 1, oReq.m_nCmd, oReq.m_nMsgId, oReq.m_nMsgId, HEAD + TAIL);
			}
			if (oReq.m_nCmd == 201)
			{
				CMLogin(oSession, oReq);
				return;
			}
			if (oSession.m_oUser == null)
			{
				if (oReq.m_oXml != null && oReq.m_oXml.Name == "Request")
				{
					Reply(oSession, oReq, 9, "");
				}
				return;
			}
			Device oDevice = oSession.m_oUser.m_oDevice;
			switch (oReq.m_nCmd)
			{
				case 200:   // Logout
					Reply(oSession, oReq, 0, "");
					Log("CM logout: " + oSession.m_oUser.m_sId);
					oSession.m_oUser = null;
					break;
				case 14:    // SoftKeySet
					{
						StringBuilder oXml = new StringBuilder("<Device" + A("type", oDevice.m_sType) + ">");
						for (int i = 0; i < m_aGroupKeys.Length; i++)
						{
							oXml.Append("<SoftKeyGroup" + A("id", i) + ">");
							foreach (int nKey in m_aGroupKeys[i])
							{
								oXml.Append("<Key" + A("id", nKey) + A("name", KEY_NAMES[nKey]) + "/>");
							}
							oXml.Append("</SoftKeyGroup>");
						}
						Reply(oSession, oReq, 0, oXml + "</Device>");
						oSession.m_bReady = true;
						// a console that logs in again sees the calls its terminal already has
						foreach (Call oCall in m_oCalls)
						{
							foreach (Party oParty in oCall.m_oParties)
							{
								if (oCall.m_nPlace == Call.ACTIVE && oDevice.m_oLines.Contains(oParty.m_sNumber))
								{
									NotifyParty(oCall, oParty);
								}
							}
						}
					}
					break;
				case 61:    // SoftKeyDescription
					{
						StringBuilder oXml = new StringBuilder();
						for (int i = 1; i < KEY_NAMES.Length; i++)
						{
							oXml.Append("<Key" + A("id", i) + A("desc", KEY_DESCS[i]) + "/>");
						}
						Reply(oSession, oReq, 0, oXml.ToString());
					}
					break;
				case 31:    // ParkGroupList
					{
						StringBuilder oXml = new StringBuilder();
						foreach (KeyValuePair<int, string> oGroup in m_oData.m_oParkGroups)
						{
							oXml.Append("<ParkGroup" + A("id", oGroup.Key) + A("name", oGroup.Value) + "/>");
						}
						Reply(oSession, oReq, 0, oXml.ToString());
						oSession.m_bReady = true;
					}
					break;
				case 217:   // ServiceReadyNotify: the attendant takes queue calls from now on
					oSession.m_bService = oReq.Get("Service", "s") == "1";
					Log("CM " + oSession.m_oUser.m_sId + " service " + (oSession.m_bService ? "ready" : "not ready"));
					if (oSession.m_bService)
					{
						foreach (Call oCall in m_oCalls)
						{
							if (oCall.m_nPlace != Call.ACTIVE)
							{
								Push(oSession, 218, Indication(oCall, true));
							}
						}
					}
					break;
				case 22:
					SoftKey(oSession, oReq);
					break;
				case 202:   // Dial
					{
						string sFrom = oReq.Get("Address", "callingaddress"), sTo = oReq.Get("Address", "calleeaddress");
						if (!oDevice.m_oLines.Contains(sFrom) || sTo == "")
						{
							Reply(oSession, oReq, 10, "");
							break;
						}
						Reply(oSession, oReq, 0, "");
						Dial(sFrom, sTo);
					}
					break;
				case 219:
					Action(oSession, oReq);
					break;
				case 203:
					ConferenceStart(oSession, oReq);
					break;
				case 30:    // ConferenceListInfo
					{
						StringBuilder oXml = new StringBuilder("<Device" + A("id", oDevice.m_nId) + "/>");
						foreach (Room oRoom in m_oData.m_oRooms)
						{
							Call oCall = m_oCalls.Find(c => c.m_oRoom == oRoom);
							oXml.Append("<Conference" + A("strId", oRoom.m_sNumber) + A("type", 1) + A("number", oRoom.m_sNumber)
								+ A("actparticipant", oCall == null ? 0 : oCall.m_oParties.Count) + A("maxparticipant", oRoom.m_nMax) + A("display", oRoom.m_sName)
								+ A("secret", "false") + A("mt", 0) + A("lm", oCall == null ? 1 : oCall.m_nLayoutMode) + A("lt", oCall == null ? oRoom.m_sLayout : Layout(oCall)) + "/>");
						}
						Reply(oSession, oReq, 0, oXml.ToString());
					}
					break;
				case 36:    // ParticipantList, by call id or by conference (room) id
					{
						int nCallId = Int(oReq.Get("Call", "id"));
						string sConf = oReq.Get("Info", "confId");
						Call oCall = m_oCalls.Find(c => c.m_bConference && (c.m_nId == nCallId || (c.m_oRoom != null && c.m_oRoom.m_sNumber == sConf)));
						if (oCall == null)
						{
							Reply(oSession, oReq, 21, "");
							break;
						}
						StringBuilder oXml = new StringBuilder();
						foreach (Party oParty in oCall.m_oParties)
						{
							oXml.Append("<Participant" + A("name", oParty.m_sName == "" ? oParty.m_sNumber : oParty.m_sName) + A("address", oParty.m_sNumber)
								+ A("chair", oParty.m_bChair ? "true" : "false") + A("pt", oParty.m_nClass) + A("mt", oParty.m_nMedia)
								+ A("ma", oParty.m_bAudio ? "on" : "off") + A("ca", oParty.m_bVideo ? "on" : "off") + A("lm", oCall.m_nLayoutMode)
								+ A("lt", Layout(oCall)) + A("lp", oParty.m_nPos) + A("cj", oParty.m_nState == 8 ? 0 : 1) + A("af", oParty.m_bFloor ? "true" : "false") + "/>");
						}
						Reply(oSession, oReq, 0, oXml.ToString());
					}
					break;
				case 37:
				case 63:
				case 64:
				case 65:
				case 66:
				case 67:
					PartyChange(oSession, oReq);
					break;
				case 46:
					PromptAnswer(oSession, oReq);
					break;
				case 20:    // ForwardInfo
					{
						string sLine = oReq.Get("Address", "number");
						if (!oDevice.m_oLines.Contains(sLine))
						{
							Reply(oSession, oReq, 21, "");
							break;
						}
						LineSettings oLine = m_oData.m_oLines[sLine];
						string[] aNames = { "", "All", "Busy", "NoAnswer" };
						StringBuilder oXml = new StringBuilder("<Address" + A("number", sLine) + "/>");
						for (int i = 1; i <= 3; i++)
						{
							oXml.Append("<" + aNames[i] + A("address", oLine.m_aForward[i]) + A("apply", oLine.m_aForwardOn[i] ? "enable" : "disable")
								+ A("vmail", oLine.m_aForwardVmail[i] ? "enable" : "disable") + "/>");
						}
						Reply(oSession, oReq, 0, oXml.ToString());
					}
					break;
				case 27:    // ForwardSet
					{
						string sLine = oReq.Get("Address", "number");
						int nType = Int(oReq.Get("Address", "type"));
						if (!oDevice.m_oLines.Contains(sLine) || nType < 1 || nType > 3)
						{
							Reply(oSession, oReq, 10, "");
							break;
						}
						LineSettings oLine = m_oData.m_oLines[sLine];
						oLine.m_aForward[nType] = oReq.Get("Address", "forwardaddress");
						oLine.m_aForwardOn[nType] = oReq.Get("Address", "apply") == "enable";
						oLine.m_aForwardVmail[nType] = oReq.Get("Address", "vmail") == "enable";
						Reply(oSession, oReq, 0, "");
					}
					break;
				case 51:    // CallWaiting
					{
						StringBuilder oXml = new StringBuilder();
						foreach (XmlElement oAddress in oReq.m_oXml.GetElementsByTagName("Address"))
						{
							string sLine = oAddress.GetAttribute("value");
							if (oDevice.m_oLines.Contains(sLine))
							{
								oXml.Append("<Address" + A("value", sLine) + A("call-waiting", m_oData.m_oLines[sLine].m_bCallWaiting ? "enable" : "disable") + "/>");
							}
						}
						Reply(oSession, oReq, 0, oXml.ToString());
					}
					break;
				case 52:    // CallWatingSet
					{
						string sLine = oReq.Get("Address", "value");
						if (!oDevice.m_oLines.Contains(sLine))
						{
							Reply(oSession, oReq, 10, "");
							break;
						}
						m_oData.m_oLines[sLine].m_bCallWaiting = oReq.Get("Address", "call-waiting") == "enable";
						Reply(oSession, oReq, 0, "");
					}
					break;
				case 204:   // LoginPasswordSet
				case 205:   // VoiceMailPasswordSet
					{
						User oUser = oSession.m_oUser;
						string sCurrent = oReq.m_nCmd == 204 ? oUser.m_sPassword : oUser.m_sVmPassword;
						if (oReq.Get("User", "id") != oUser.m_sId || oReq.Get("User", "cur-password") != sCurrent)
						{
							Reply(oSession, oReq, 6, "");
							break;
						}
						if (oReq.m_nCmd == 204)
						{
							oUser.m_sPassword = oReq.Get("User", "new-password");
						}
						else
						{
							oUser.m_sVmPassword = oReq.Get("User", "new-password");
						}
						Reply(oSession, oReq, 0, "");
					}
					break;
				default:
					if (oReq.m_oXml != null && oReq.m_oXml.Name == "Request")
					{
						Reply(oSession, oReq, 8, "");
					}
					break;
			}
		}

		void CMLogin(Session oSession, Request oReq)
		{
			User oUser = m_oData.FindUser(oReq.Get("User", "id"));
			int nResult = CheckLogin(oSession, oReq);
			if (nResult == 0 && oUser.m_oDevice == null)
			{
				nResult = 2;
			}
			if (nResult != 0)
			{
				Reply(oSession, oReq, nResult, nResult == 18 ? "<Authorization" + A("key", oSession.m_sNonce) + A("algorism", 1) + "/>" : "");
				Log("CM login refused: " + oReq.Get("User", "id") + " (result " + nResult + ")");
				return;
			}
			ForceOut(oUser, true);
			oSession.m_oUser = oUser;
			Device oDevice = oUser.m_oDevice;
			StringBuilder oXml = new StringBuilder("<KeepAlive interval=\"60\"/><Device" + A("type", oDevice.m_sType) + A("name", oDevice.m_sName)
				+ A("id", oDevice.m_nId) + A("ip", "127.0.0.1") + A("status", "on") + ">");
			foreach (string sLine in oDevice.m_oLines)
			{
				oXml.Append("<Address" + A("value", sLine) + "/>");
			}
			Reply(oSession, oReq, 0, oXml + "</Device>");
			Log("CM login: " + oUser.m_sId + " on terminal " + oDevice.m_nId + " (" + string.Join(",", oDevice.m_oLines.ToArray()) + ")");
		}

		static int Int(string sText)
		{
			int n;
			int.TryParse(sText, out n);
			return n;
		}

		#region Telling the terminals

		/// <summary>The ready consoles whose terminal has this line.</summary>
		List<Session> Consoles(string sLine)
		{
			return m_oSessions.FindAll(s => s.m_bCM && s.m_bReady && s.m_oUser != null && s.m_oUser.m_oDevice.m_oLines.Contains(sLine));
		}

		/// <summary>CallInfo, CallStateInfo and SelectSoftKeys (and the conference indicators) for one party's terminal.</summary>
		void NotifyParty(Call oCall, Party oParty)
		{
			Party oCaller = oCall.Caller ?? oCall.m_oParties[0];
			Party oCalled = oParty.m_bCaller ? oCall.m_oParties.Find(p => p != oParty) : oParty;
			string sCalledName = oCalled != null ? oCalled.m_sName : oCall.m_oRoom != null ? oCall.m_oRoom.m_sName : oCall.m_nPlace == Call.QUEUED ? "Attendant" : "";
			string sCalledNumber = oCalled != null ? oCalled.m_sNumber : oCall.m_oRoom != null ? oCall.m_oRoom.m_sNumber : oCall.m_nPlace == Call.QUEUED ? m_oData.m_sQueue : "";
			foreach (Session oSession in Consoles(oParty.m_sNumber))
			{
				string sDevice = "<Device" + A("id", oSession.m_oUser.m_oDevice.m_nId) + "/>";
				string sXml = "<Notify name=\"CallInfo\"><Type" + A("id", oParty.m_bCaller ? 2 : 1) + A("reasonid", oCall.m_nReason) + "/><Identifier" + A("id", oCall.m_nId) + "/>"
					+ sDevice + "<CallingParty" + A("name", oCaller.m_sName) + A("address", oCaller.m_sNumber) + "/><CalledParty" + A("name", sCalledName) + A("address", sCalledNumber) + "/></Notify>"
					+ "<Notify name=\"CallStateInfo\"><Address" + A("value", oParty.m_sNumber) + "/>" + sDevice + "<Call" + A("state", oParty.m_nState) + A("identifier", oCall.m_nId) + "/></Notify>"
					+ "<Notify name=\"SelectSoftKeys\">" + sDevice + "<Address" + A("value", oParty.m_sNumber) + "/><SoftKeyGroup" + A("id", GROUP_OF_STATE[oParty.m_nState]) + "/>"
					+ "<Display value=\"\"/><Call" + A("identifier", oCall.m_nId) + "/></Notify>";
				Push(oSession, 42, sXml + (oCall.m_bConference ? Indicators(oSession, oCall, oParty, true) : ""));
			}
		}

		void Update(Call oCall)
		{
			foreach (Party oParty in oCall.m_oParties)
			{
				NotifyParty(oCall, oParty);
			}
		}

		/// <summary>The party's terminal goes on hook for this call; an open add-party prompt for it is withdrawn.</summary>
		void SendOnHook(Call oCall, Party oParty)
		{
			foreach (Session oSession in Consoles(oParty.m_sNumber))
			{
				Push(oSession, 42, "<Notify name=\"CallStateInfo\"><Address" + A("value", oParty.m_sNumber) + "/><Device" + A("id", oSession.m_oUser.m_oDevice.m_nId) + "/>"
					+ "<Call" + A("state", 2) + A("identifier", oCall.m_nId) + "/></Notify>" + (oCall.m_bConference ? Indicators(oSession, oCall, oParty, false) : ""));
			}
			foreach (Prompt oPrompt in m_oPrompts.FindAll(p => p.m_oCall == oCall && p.m_oParty == oParty))
			{
				CancelPrompt(oPrompt);
			}
		}

		void DisplayText(string sLine, string sText)
		{
			foreach (Session oSession in Consoles(sLine))
			{
				Push(oSession, 44, "<Notify name=\"DisplayText\"><Device" + A("id", oSession.m_oUser.m_oDevice.m_nId) + "/><Title value=\"\"/><Body" + A("value", sText) + "/><Bottom value=\"\"/></Notify>");
			}
		}

		/// <summary>Mic, camera, floor, party count, audience and audience count lamps of a conference party.</summary>
		string Indicators(Session oSession, Call oCall, Party oParty, bool bOn)
		{
			int nAudience = oCall.m_oParties.FindAll(p => p.m_nClass == 5).Count;
			int nParties = Math.Min(16, oCall.m_oParties.Count - nAudience);
			bool[] aApply = { false, bOn && !oParty.m_bAudio, bOn && !oParty.m_bVideo, bOn && oParty.m_bFloor, bOn, bOn && oParty.m_nClass == 5, bOn && nAudience > 0 };
			int[] aValue = { 0, 0, 0, 0, nParties, 0, Math.Min(16, nAudience) };
			StringBuilder oXml = new StringBuilder();
			for (int i = 1; i <= 6; i++)
			{
				oXml.Append("<Notify name=\"DisplayIndicator\"><Device" + A("id", oSession.m_oUser.m_oDevice.m_nId) + "/><Mode" + A("id", i) + A("apply", aApply[i] ? "on" : "off")
					+ (i == 4 || i == 6 ? A("value", aValue[i]) : "") + "/></Notify>");
			}
			return oXml.ToString();
		}

		string ActionDescript(int nAction, Session oSession, Call oCall, Party oParty)
		{
			return "<Notify name=\"ActionDescript\"><Action" + A("id", nAction) + "/><Device" + A("id", oSession.m_oUser.m_oDevice.m_nId) + "/><Info" + A("address", oParty.m_sNumber)
				+ A("callid", oCall.m_nId) + A("result", "") + A("curLayoutType", Layout(oCall)) + "/></Notify>";
		}

		/// <summary>Tells the conference's consoles that the participants changed (their participant windows re-read the list).</summary>
		void ConferenceChanged(Call oCall)
		{
			foreach (Party oParty in oCall.m_oParties)
			{
				foreach (Session oSession in Consoles(oParty.m_sNumber))
				{
					Push(oSession, 45, ActionDescript(15, oSession, oCall, oParty));
				}
			}
		}

		static string Layout(Call oCall)
		{
			return oCall.m_sLayout != "" ? oCall.m_sLayout : "A" + Math.Max(2, Math.Min(9, oCall.m_oParties.Count)) + "_A";
		}

		/// <summary>A CallIndication row for the attendant queue (et 1) or a park group (et 2).</summary>
		string Indication(Call oCall, bool bShow)
		{
			Party oCaller = oCall.Caller;
			User oUser = m_oData.LineOwner(oCaller.m_sNumber);
			return "<Notify name=\"CallIndication\"><Page tp=\"1\" cp=\"1\"/><Call" + A("id", oCall.m_nId) + A("t", oCall.m_bExternal ? 7 : 6)
				+ A("et", oCall.m_nPlace == Call.QUEUED ? 1 : 2) + A("ei", oCall.m_nPlace == Call.PARKED ? oCall.m_nParkGroup : 0)
				+ A("rfn", oUser != null ? oUser.m_sFirst : "") + A("rln", oUser != null ? oUser.m_sLast : oCaller.m_sName) + A("ra", oCaller.m_sNumber)
				+ A("ai", 0) + A("ct", oCall.m_nSince) + A("s", bShow ? 1 : 0) + "/></Notify>";
		}

		void Indicate(Call oCall, bool bShow)
		{
			foreach (Session oSession in m_oSessions.FindAll(s => s.m_bCM && s.m_bService && s.m_oUser != null))
			{
				Push(oSession, 218, Indication(oCall, bShow));
			}
		}

		#endregion

		#region The switch

		bool LineBusy(string sLine)
		{
			return m_oCalls.Exists(c => c.PartyOf(sLine) != null);
		}

		string FreeLine(Device oDevice)
		{
			return oDevice.m_oLines.Find(l => !LineBusy(l)) ?? oDevice.m_oLines[0];
		}

		string NameOf(string sNumber)
		{
			User oUser = m_oData.LineOwner(sNumber);
			return oUser == null ? "" : oUser.DisplayName;
		}

		Party MyParty(Session oSession, Call oCall)
		{
			return oCall == null ? null : oCall.m_oParties.Find(p => oSession.m_oUser.m_oDevice.m_oLines.Contains(p.m_sNumber));
		}

		Call NewCall(string sFrom, bool bExternal)
		{
			Call oCall = new Call();
			oCall.m_nId = m_nNextCall++;
			oCall.m_nSince = Now();
			oCall.m_bExternal = bExternal || m_oData.LineOwner(sFrom) == null;
			Party oCaller = new Party();
			oCaller.m_sNumber = sFrom;
			oCaller.m_sName = NameOf(sFrom);
			oCaller.m_bCaller = true;
			oCaller.m_nState = 12;
			oCall.m_oParties.Add(oCaller);
			m_oCalls.Add(oCall);
			return oCall;
		}

		/// <summary>
		/// Puts a call whose only party is its caller through to a number: the line's forward-all, then
		/// forward-busy, the attendant queue, a conference room (the caller joins its conference, busy
		/// when the room is idle or full), call waiting or busy, else the number rings.
		/// </summary>
		void Route(Call oCall, string sNumber, int nReason, int nDepth)
		{
			Party oCaller = oCall.Caller;
			LineSettings oLine;
			m_oData.m_oLines.TryGetValue(sNumber, out oLine);
			bool bBusy = LineBusy(sNumber);
			if (oLine != null && nDepth < 5)
			{
				int nForward = oLine.m_aForwardOn[1] && oLine.m_aForward[1] != "" ? 1 : bBusy && oLine.m_aForwardOn[2] && oLine.m_aForward[2] != "" ? 2 : 0;
				if (nForward != 0)
				{
					Route(oCall, oLine.m_aForward[nForward], 2, nDepth + 1);
					return;
				}
			}
			oCall.m_nReason = nReason;
			if (sNumber == m_oData.m_sQueue)
			{
				oCall.m_nPlace = Call.QUEUED;
				oCall.m_nSince = Now();
				oCaller.m_nState = 3;
				Update(oCall);
				Indicate(oCall, true);
				return;
			}
			Room oRoom = m_oData.m_oRooms.Find(r => r.m_sNumber == sNumber);
			Call oConf = m_oCalls.Find(c => oRoom != null && c.m_oRoom == oRoom);
			if (oConf != null && oConf.m_oParties.Count < oRoom.m_nMax)
			{
				EndCall(oCall);
				Party oJoin = new Party();
				oJoin.m_sNumber = oCaller.m_sNumber;
				oJoin.m_sName = oCaller.m_sName;
				oJoin.m_nState = 18;
				oJoin.m_nPos = oConf.m_oParties.Count;
				oConf.m_oParties.Add(oJoin);
				Update(oConf);
				ConferenceChanged(oConf);
				return;
			}
			if (sNumber == "" || sNumber == oCaller.m_sNumber || oRoom != null || (bBusy && (oLine == null || !oLine.m_bCallWaiting)))
			{
				oCaller.m_nState = 6;
				Update(oCall);
				DisplayText(oCaller.m_sNumber, sNumber + " is busy");
				return;
			}
			Party oCallee = new Party();
			oCallee.m_sNumber = sNumber;
			oCallee.m_sName = NameOf(sNumber);
			oCallee.m_nState = bBusy ? 9 : 4;
			oCall.m_oParties.Add(oCallee);
			oCall.m_nPlace = Call.ACTIVE;
			oCaller.m_nState = 3;
			Update(oCall);
		}

		void Dial(string sFrom, string sTo)
		{
			m_oData.m_oLines[sFrom].m_sLastDialled = sTo;
			Call oCall = m_oCalls.Find(c => c.m_oParties.Count == 1 && c.PartyOf(sFrom) != null && c.PartyOf(sFrom).m_nState == 1);
			if (oCall == null)
			{
				HoldOthers(sFrom, null);
				oCall = NewCall(sFrom, false);
			}
			oCall.Caller.m_nState = 12;
			Update(oCall);
			Route(oCall, sTo, 1, 0);
		}

		/// <summary>A terminal takes a new call on one of its lines: its other talking calls go on hold, as on a phone.</summary>
		void HoldOthers(string sLine, Call oExcept)
		{
			User oOwner = m_oData.LineOwner(sLine);
			List<string> oLines = oOwner != null ? oOwner.m_oDevice.m_oLines : new List<string> { sLine };
			foreach (Call oCall in m_oCalls)
			{
				foreach (Party oParty in oCall.m_oParties)
				{
					if (oCall != oExcept && oLines.Contains(oParty.m_sNumber) && (oParty.m_nState == 5 || oParty.m_nState == 18))
					{
						oParty.m_nState = 8;
						NotifyParty(oCall, oParty);
					}
				}
			}
		}

		void Answer(Call oCall, Party oParty)
		{
			HoldOthers(oParty.m_sNumber, oCall);
			oParty.m_nState = oCall.m_bConference ? 18 : 5;
			foreach (Party oOther in oCall.m_oParties)
			{
				if (oOther.m_nState == 3)
				{
					oOther.m_nState = 5;
				}
			}
			Update(oCall);
		}

		/// <summary>A party hangs up: a conference goes on while two parties remain, any other call ends.</summary>
		void Leave(Call oCall, Party oParty)
		{
			if (oCall.m_nPlace != Call.ACTIVE || !oCall.m_bConference || oCall.m_oParties.Count <= 2)
			{
				EndCall(oCall);
				return;
			}
			oCall.m_oParties.Remove(oParty);
			SendOnHook(oCall, oParty);
			Update(oCall);
			ConferenceChanged(oCall);
		}

		void EndCall(Call oCall)
		{
			if (oCall.m_nPlace != Call.ACTIVE)
			{
				Indicate(oCall, false);
			}
			m_oCalls.Remove(oCall);
			foreach (Party oParty in oCall.m_oParties)
			{
				SendOnHook(oCall, oParty);
			}
			oCall.m_oParties.Clear();
		}

		/// <summary>A queued or parked call is taken by a line (ActionRequest 17, Pickup/GPickup keys).</summary>
		bool Pickup(Call oCall, string sLine)
		{
			if (oCall == null || oCall.m_nPlace == Call.ACTIVE)
			{
				return false;
			}
			Indicate(oCall, false);
			oCall.m_nReason = oCall.m_nPlace == Call.PARKED ? 3 : 1;
			oCall.m_nPlace = Call.ACTIVE;
			HoldOthers(sLine, oCall);
			foreach (Party oParty in oCall.m_oParties)
			{
				oParty.m_nState = 5;
			}
			Party oAnswer = new Party();
			oAnswer.m_sNumber = sLine;
			oAnswer.m_sName = NameOf(sLine);
			oAnswer.m_nState = 5;
			oCall.m_oParties.Add(oAnswer);
			Update(oCall);
			return true;
		}

		/// <summary>ActionRequest: 17 pick up, 18 redirect (transfer), 5 park.</summary>
		void Action(Session oSession, Request oReq)
		{
			int nCallId = Int(oReq.Get("Source", "callid"));
			Call oCall = m_oCalls.Find(c => c.m_nId == nCallId);
			Party oParty = MyParty(oSession, oCall);
			string sAddress = oReq.Get("Destnation", "addr");
			Device oDevice = oSession.m_oUser.m_oDevice;
			bool bDone = false;
			bool bTwoParty = oParty != null && !oCall.m_bConference && oCall.m_oParties.Count == 2 && (oParty.m_nState == 5 || oParty.m_nState == 8);
			switch (Int(oReq.Get("Action", "id")))
			{
				case 17:
					bDone = Pickup(oCall, oDevice.m_oLines.Contains(sAddress) ? sAddress : FreeLine(oDevice));
					break;
				case 18:
					if (bTwoParty && sAddress != "")
					{
						oCall.m_oParties.Remove(oParty);
						SendOnHook(oCall, oParty);
						oCall.m_oParties[0].m_bCaller = true;
						Route(oCall, sAddress, 5, 0);
						DisplayText(oParty.m_sNumber, "Transferred to " + sAddress);
						bDone = true;
					}
					break;
				case 5:
					{
						int nGroup = Int(oReq.Get("Destnation", "grpid"));
						if (bTwoParty && m_oData.m_oParkGroups.ContainsKey(nGroup))
						{
							oCall.m_oParties.Remove(oParty);
							SendOnHook(oCall, oParty);
							oCall.m_oParties[0].m_bCaller = true;
							oCall.m_nPlace = Call.PARKED;
							oCall.m_nParkGroup = nGroup;
							oCall.m_nSince = Now();
							Indicate(oCall, true);
							DisplayText(oParty.m_sNumber, "Parked in " + m_oData.m_oParkGroups[nGroup]);
							bDone = true;
						}
					}
					break;
			}
			Reply(oSession, oReq, bDone ? 0 : 21, "");
		}

		void SoftKey(Session oSession, Request oReq)
		{
			Device oDevice = oSession.m_oUser.m_oDevice;
			if (Int(oReq.Get("Device", "id")) != oDevice.m_nId)
			{
				return;
			}
			int nCallId = Int(oReq.Get("CallIdentifier", "id"));
			Call oCall = m_oCalls.Find(c => c.m_nId == nCallId);
			Party oParty = MyParty(oSession, oCall);
			string sLine = oParty != null ? oParty.m_sNumber : FreeLine(oDevice);
			int nKey = Int(oReq.Get("Event", "id"));
			switch (nKey)
			{
				case 1:     // NewCall
					if (oParty == null)
					{
						HoldOthers(sLine, null);
						oCall = NewCall(sLine, false);
						oCall.Caller.m_nState = 1;
						Update(oCall);
					}
					break;
				case 2:     // Redial
					if (m_oData.m_oLines[sLine].m_sLastDialled == "")
					{
						DisplayText(sLine, "No number to redial");
					}
					else
					{
						Dial(sLine, m_oData.m_oLines[sLine].m_sLastDialled);
					}
					break;
				case 3:     // Pickup: the oldest queue call
				case 4:     // GPickup: the oldest parked call
					{
						Call oWaiting = m_oCalls.Find(c => c.m_nPlace == (nKey == 3 ? Call.QUEUED : Call.PARKED));
						if (oWaiting == null)
						{
							DisplayText(sLine, nKey == 3 ? "No call in the queue" : "No parked call");
							break;
						}
						if (oParty != null && oParty.m_nState == 1)
						{
							Leave(oCall, oParty);
						}
						Pickup(oWaiting, sLine);
					}
					break;
				case 5:     // EndCall
					if (oParty != null)
					{
						Leave(oCall, oParty);
					}
					break;
				case 6:     // Answer
					if (oParty != null && (oParty.m_nState == 4 || oParty.m_nState == 9))
					{
						Answer(oCall, oParty);
					}
					break;
				case 7:     // Hold
					if (oParty != null && (oParty.m_nState == 5 || oParty.m_nState == 18))
					{
						oParty.m_nState = 8;
						NotifyParty(oCall, oParty);
					}
					break;
				case 8:     // Resume
					if (oParty != null && oParty.m_nState == 8)
					{
						HoldOthers(oParty.m_sNumber, oCall);
						oParty.m_nState = oCall.m_bConference ? 18 : 5;
						NotifyParty(oCall, oParty);
					}
					break;
				case 9:     // AddParty: ask the console for the number
					if (oParty != null)
					{
						foreach (Prompt oOld in m_oPrompts.FindAll(p => p.m_oSession == oSession))
						{
							CancelPrompt(oOld);
						}
						Prompt oPrompt = new Prompt();
						oPrompt.m_nId = m_nNextPrompt++;
						oPrompt.m_oSession = oSession;
						oPrompt.m_oCall = oCall;
						oPrompt.m_oParty = oParty;
						m_oPrompts.Add(oPrompt);
						Push(oSession, 46, "<Request name=\"Prompt\"" + A("id", oPrompt.m_nId) + "><Device" + A("id", oDevice.m_nId) + "/><Address" + A("value", sLine) + "/>"
							+ "<Input id=\"1\"" + A("promptid", oPrompt.m_nId) + " name=\"AddParty\" display=\"Number to add\" reasonid=\"1\"/><Output value=\"\"/></Request>");
					}
					break;
				case 10:    // Parties: open the participant window
				case 11:    // Layout: open the layout picker
					if (oParty != null && oCall.m_bConference)
					{
						Push(oSession, 45, ActionDescript(nKey == 10 ? 10 : 14, oSession, oCall, oParty));
					}
					break;
			}
		}

		void CancelPrompt(Prompt oPrompt)
		{
			m_oPrompts.Remove(oPrompt);
			Push(oPrompt.m_oSession, 68, "<Notify name=\"PromptCancelNotify\"><Info" + A("device", oPrompt.m_oSession.m_oUser.m_oDevice.m_nId) + A("addr", oPrompt.m_oParty.m_sNumber)
				+ A("promptId", oPrompt.m_nId) + A("display", "") + "/></Notify>");
		}

		/// <summary>
		/// The console's answer to an add-party prompt: the number joins (the call becomes a conference);
		/// the confirm code gives media and role: a/v audio/video, p/a participant/audience.
		/// </summary>
		void PromptAnswer(Session oSession, Request oReq)
		{
			int nPrompt = Int(oReq.Get("Input", "promptid"));
			Prompt oPrompt = m_oPrompts.Find(p => p.m_nId == nPrompt && p.m_oSession == oSession);
			if (oPrompt == null)
			{
				return;
			}
			m_oPrompts.Remove(oPrompt);
			string sConfirm = oReq.Get("Confirm", "value") + "  ";
			string sNumber = oReq.Get("Input", "value").Trim();
			Call oCall = oPrompt.m_oCall;
			Party oChair = oPrompt.m_oParty;
			if (sConfirm.StartsWith("cancel") || sConfirm.StartsWith("reject"))
			{
				return;
			}
			if (!m_oCalls.Contains(oCall) || sNumber == "" || LineBusy(sNumber) || (oCall.m_oRoom != null && oCall.m_oParties.Count >= oCall.m_oRoom.m_nMax))
			{
				DisplayText(oChair.m_sNumber, sNumber + " cannot be added");
				return;
			}
			if (!oCall.m_bConference)
			{
				oCall.m_bConference = true;
				oCall.m_nReason = 6;
				oChair.m_bChair = true;
				oChair.m_nClass = 1;
			}
			Party oNew = new Party();
			oNew.m_sNumber = sNumber;
			oNew.m_sName = NameOf(sNumber);
			oNew.m_nClass = sConfirm[1] == 'a' ? 5 : 4;
			oNew.m_nMedia = sConfirm[0] == 'v' ? 1 : 0;
			oNew.m_nPos = oCall.m_oParties.Count;
			oCall.m_oParties.Add(oNew);
			foreach (Party oParty in oCall.m_oParties)
			{
				if (oParty.m_nState != 8)
				{
					oParty.m_nState = 18;
				}
			}
			Update(oCall);
			ConferenceChanged(oCall);
		}

		/// <summary>ConferenceStart: the first Participant is the conference access code (a room number).</summary>
		void ConferenceStart(Session oSession, Request oReq)
		{
			XmlNodeList oList = oReq.m_oXml.GetElementsByTagName("Participant");
			string sCode = oList.Count > 0 ? ((XmlElement)oList[0]).GetAttribute("address") : "";
			Room oRoom = m_oData.m_oRooms.Find(r => r.m_sNumber == sCode);
			string sFrom = oReq.Get("Originator", "address");
			if (!oSession.m_oUser.m_oDevice.m_oLines.Contains(sFrom))
			{
				sFrom = FreeLine(oSession.m_oUser.m_oDevice);
			}
			if (oRoom == null || oList.Count > oRoom.m_nMax || m_oCalls.Exists(c => c.m_oRoom == oRoom))
			{
				Reply(oSession, oReq, 21, "");
				DisplayText(sFrom, oRoom == null ? "Unknown conference access code" : "The conference room is full or in use");
				return;
			}
			Reply(oSession, oReq, 0, "");
			HoldOthers(sFrom, null);
			Call oCall = NewCall(sFrom, false);
			oCall.m_bConference = true;
			oCall.m_oRoom = oRoom;
			oCall.m_sLayout = oRoom.m_sLayout;
			oCall.m_nReason = 6;
			Party oChair = oCall.Caller;
			oChair.m_nState = 18;
			oChair.m_bChair = true;
			oChair.m_nClass = 1;
			for (int i = 1; i < oList.Count; i++)
			{
				string sNumber = ((XmlElement)oList[i]).GetAttribute("address");
				if (sNumber != "" && !LineBusy(sNumber))
				{
					Party oParty = new Party();
					oParty.m_sNumber = sNumber;
					oParty.m_sName = NameOf(sNumber);
					oParty.m_nState = 18;
					oParty.m_nPos = oCall.m_oParties.Count;
					oCall.m_oParties.Add(oParty);
				}
			}
			Update(oCall);
		}

		/// <summary>Participant operations of the participant window and the layout picker (63).</summary>
		void PartyChange(Session oSession, Request oReq)
		{
			if (oReq.m_nCmd == 63)
			{
				Call oConf = m_oCalls.Find(c => c.m_bConference && c.m_nId == Int(oReq.Get("Info", "callId")));
				if (oConf == null)
				{
					Reply(oSession, oReq, 21, "");
					return;
				}
				oConf.m_nLayoutMode = Math.Max(1, Int(oReq.Get("Info", "layoutMode")));
				oConf.m_sLayout = oReq.Get("Info", "layoutType");
				Reply(oSession, oReq, 0, "");
				ConferenceChanged(oConf);
				return;
			}
			XmlElement oEle = oReq.m_oXml["Participant"] ?? oReq.m_oXml["Party"];
			Call oCall = oEle == null ? null : m_oCalls.Find(c => c.m_bConference && c.m_nId == Int(oEle.GetAttribute("callId")));
			Party oParty = oCall == null ? null : oCall.PartyOf(oEle.GetAttribute(oEle.Name == "Party" ? "addr" : "address"));
			if (oParty == null)
			{
				Reply(oSession, oReq, 21, "");
				return;
			}
			Reply(oSession, oReq, 0, "");
			switch (oReq.m_nCmd)
			{
				case 37:
					Leave(oCall, oParty);
					return;
				case 64:
					oParty.m_nPos = Int(oEle.GetAttribute("pos"));
					break;
				case 65:
					oParty.m_nClass = Int(oEle.GetAttribute("confClass"));
					break;
				case 66:
					if (oEle.HasAttribute("audio"))
					{
						oParty.m_bAudio = oEle.GetAttribute("audio") == "on";
					}
					if (oEle.HasAttribute("video"))
					{
						oParty.m_bVideo = oEle.GetAttribute("video") == "on";
					}
					break;
				case 67:
					oCall.m_oParties.ForEach(p => p.m_bFloor = p == oParty);
					break;
			}
			Update(oCall);
			ConferenceChanged(oCall);
		}

		#endregion
	}
}
