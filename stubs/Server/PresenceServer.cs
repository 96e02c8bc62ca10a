// Stand-in for the phone system's presence server (PS): logs consoles in, serves the company
// directory (address list, versions), presence lists, profiles and photos; the login check and the
// forced logout are shared with the call manager.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace StandIn
{
	public partial class StandInServer
	{
		void HandlePS(Session oSession, Request oReq)
		{
			switch (oReq.m_nCmd)
			{
				case 423:   // PSPreference: no other presence server to move to
					Reply(oSession, oReq, 0, "");
					return;
				case 201:
					PSLogin(oSession, oReq);
					return;
				case 200:   // Logout (the login window's Cancel)
					Reply(oSession, oReq, 0, "");
					if (oSession.m_oUser != null)
					{
						Log("PS logout: " + oSession.m_oUser.m_sId);
					}
					PSLoggedOut(oSession);
					oSession.m_oUser = null;
					return;
				case 217:   // ServiceReadyNotify: answered with key 0, as the console sent it, so its key-0 entry is cleared
					Send(oSession, 1, 217, oReq.m_nMsgId, 0, "");
					oSession.m_bReady = oSession.m_oUser != null;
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
			switch (oReq.m_nCmd)
			{
				case 435:   // AddressListVersion
					Reply(oSession, oReq, 0, "<AB" + A("i", m_oData.m_sDirectoryId) + A("t", 0) + A("v", m_oData.m_nVersion) + "/>");
					oSession.m_bReady = true;
					break;
				case 400:   // AddressList: every page is sent at once, each a Response with the same id
					{
						List<string> oItems = new List<string>();
						for (int i = 0; i < m_oData.m_oGroups.Count; i++)
						{
							oItems.Add("<GP" + A("i", m_oData.m_oGroups[i][0]) + A("n", m_oData.m_oGroups[i][1]) + A("p", "enable") + A("d", i + 1) + "/>");
						}
						for (int i = 0; i < m_oData.m_oUsers.Count; i++)
						{
							User oUser = m_oData.m_oUsers[i];
							StringBuilder oXml = new StringBuilder("<US" + A("i", oUser.m_sId) + A("n", oUser.m_sLast) + A("fn", oUser.m_sFirst) + A("g", oUser.m_sGroup)
								+ A("t", oUser.m_sTitle) + A("d", oUser.DisplayName) + A("e", oUser.m_sEmail) + A("h", oUser.m_sHome) + A("o", oUser.m_sOffice)
								+ A("m", oUser.m_sMobile) + A("of", oUser.m_bOpen ? "true" : "false") + A("do", i + 1) + ">");
							if (oUser.m_oDevice != null)
							{
								foreach (string sLine in oUser.m_oDevice.m_oLines)
								{
									oXml.Append("<AD" + A("v", sLine) + "/>");
								}
							}
							oItems.Add(oXml + "</US>");
						}
						SendPages(oSession, oReq, oItems, "<AddressBook" + A("id", m_oData.m_sDirectoryId) + A("type", 0) + A("ver", m_oData.m_nVersion) + "/>");
					}
					break;
				case 431:   // AllUserPresence
					SendPages(oSession, oReq, m_oData.m_oUsers.ConvertAll(u => "<US" + A("i", u.m_sId) + A("g", u.m_sGroup) + A("d", u.DisplayName) + A("s", u.m_nStatus) + "/>"), "");
					break;
				case 430:   // AllAddressPresence
					SendPages(oSession, oReq, new List<string>(m_oData.m_oLines.Keys).ConvertAll(l => "<AD" + A("v", l) + A("s", LineStatus(l)) + "/>"), "");
					break;
				case 402:   // ProfileInfo; the photo request that follows pages this user's photo
					{
						User oUser = m_oData.FindUser(oReq.Get("US", "i"));
						oSession.m_oPhotoUser = oUser;
						oSession.m_nPhotoPage = 0;
						if (oUser == null)
						{
							Reply(oSession, oReq, 5, "");
							break;
						}
						Reply(oSession, oReq, 0, "<US" + A("n", oUser.DisplayName) + A("g", oUser.m_sGroup) + A("e", oUser.m_sEmail) + A("h", oUser.m_sHome)
							+ A("m", oUser.m_sMobile) + A("in", oUser.m_sIntro) + A("of", oUser.m_bOpen ? "true" : "false") + "/>");
					}
					break;
				case 420:   // UserPhotoInfo: one page of at most 900 base64 characters per request
					{
						string sPhoto = oSession.m_oPhotoUser == null ? "" : oSession.m_oPhotoUser.m_sPhoto;
						int nTotal = Math.Max(1, (sPhoto.Length + 899) / 900);
						int nPage = oSession.m_nPhotoPage % nTotal + 1;
						oSession.m_nPhotoPage = nPage;
						string sPart = sPhoto.Substring(Math.Min(sPhoto.Length, (nPage - 1) * 900), Math.Min(900, Math.Max(0, sPhoto.Length - (nPage - 1) * 900)));
						ReplyRaw(oSession, oReq, Result(0, nTotal, nPage) + (sPart == "" ? "" : "<Photo>" + sPart + "</Photo>"));
					}
					break;
				case 415:   // FromPublicAddressToPrivateAddress
					Reply(oSession, oReq, m_oData.FindUser(oReq.Get("TargetUser", "id")) != null ? 0 : 5, "");
					break;
				default:
					if (oReq.m_oXml != null && oReq.m_oXml.Name == "Request")
					{
						Reply(oSession, oReq, 8, "");
					}
					break;
			}
		}

		void SendPages(Session oSession, Request oReq, List<string> oItems, string sHeader)
		{
			List<string> oPages = Pages(oItems);
			for (int i = 0; i < oPages.Count; i++)
			{
				ReplyRaw(oSession, oReq, Result(0, oPages.Count, i + 1) + sHeader + oPages[i]);
			}
		}

		void PSLogin(Session oSession, Request oReq)
		{
			int nResult = CheckLogin(oSession, oReq);
			if (nResult != 0)
			{
				Reply(oSession, oReq, nResult, nResult == 18 ? "<Authorization" + A("key", oSession.m_sNonce) + A("algorism", 1) + "/>" : "");
				Log("PS login refused: " + oReq.Get("User", "id") + " (result " + nResult + ")");
				return;
			}
			User oUser = m_oData.FindUser(oReq.Get("User", "id"));
			ForceOut(oUser, false);
			oSession.m_oUser = oUser;
			oUser.m_nStatus = 0;
			Reply(oSession, oReq, 0, "<KeepAlive interval=\"60\"/>");
			Log("PS login: " + oUser.m_sId);
		}

		/// <summary>The user goes offline when the last presence session of that user ends.</summary>
		void PSLoggedOut(Session oSession)
		{
			User oUser = oSession.m_oUser;
			if (oUser != null && !m_oSessions.Exists(s => s != oSession && !s.m_bCM && s.m_oUser == oUser))
			{
				oUser.m_nStatus = 3;
			}
		}

		/// <summary>
		/// Login result: 0 OK, 5 unknown id, 6 wrong password, 11 already logged in on this connection (for users marked single: on any),
		/// 18 challenge issued (users marked md5), 19 the challenge key does not match.
		/// The challenge answer is hex MD5 of password + ":@" + key + "@".
		/// </summary>
		int CheckLogin(Session oSession, Request oReq)
		{
			User oUser = m_oData.FindUser(oReq.Get("User", "id"));
			string sPassword = oReq.Get("User", "password"), sKey = oReq.Get("User", "key");
			if (oUser == null)
			{
				return 5;
			}
			if (oSession.m_oUser != null || oUser.m_bSingle && m_oSessions.Exists(s => s.m_bCM == oSession.m_bCM && s.m_oUser == oUser))
			{
				return 11;
			}
			if (!oUser.m_bMd5)
			{
				return sPassword == oUser.m_sPassword ? 0 : 6;
			}
			if (sKey == "")
			{
				oSession.m_sNonce = Guid.NewGuid().ToString("N").Substring(0, 16);
				return 18;
			}
			bool bKey = sKey == oSession.m_sNonce;
			oSession.m_sNonce = "";
			if (!bKey)
			{
				return 19;
			}
			using (MD5 oMd5 = MD5.Create())
			{
				byte[] aHash = oMd5.ComputeHash(Encoding.UTF8.GetBytes(oUser.m_sPassword + ":@" + sKey + "@"));
				return string.Equals(sPassword, BitConverter.ToString(aHash).Replace("-", ""), StringComparison.OrdinalIgnoreCase) ? 0 : 6;
			}
		}

		/// <summary>A user logging in again elsewhere: the older session of that server is told to log out.</summary>
		void ForceOut(User oUser, bool bCM)
		{
			foreach (Session oOld in m_oSessions.FindAll(s => s.m_bCM == bCM && s.m_oUser == oUser))
			{
				Push(oOld, 216, "<Notify name=\"ForceLogout\"><Reason code=\"13\" opt=\"logged in on another computer\"/></Notify>");
				oOld.m_oUser = null;
				oOld.m_bReady = oOld.m_bService = false;
				Log((bCM ? "CM" : "PS") + " session " + oOld.m_nId + " of " + oUser.m_sId + " forced out");
			}
		}
	}
}
