// Stand-in for the phone system's call manager + presence server: the data both servers work from
// (directory, users, terminals, park groups, conference rooms) and the calls the call manager keeps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace StandIn
{
	public class User
	{
		public string m_sId, m_sPassword, m_sVmPassword, m_sLast, m_sFirst, m_sTitle, m_sGroup;
		public string m_sOffice, m_sMobile, m_sHome, m_sEmail, m_sIntro, m_sPhoto;
		public bool m_bOpen, m_bMd5, m_bSingle;
		public int m_nStatus = 3;           // UserStatus: 0 PcOnline ... 3 Offline ... 9 Disconnect
		public int m_nSentStatus = 3;       // last status told to the presence clients
		public Device m_oDevice;

		public string DisplayName { get { return (m_sLast + " " + m_sFirst).Trim(); } }
	}

	public class Device
	{
		public int m_nId;
		public string m_sType, m_sName;
		public List<string> m_oLines = new List<string>();
	}

	/// <summary>Per-line settings of the call manager (forward, call waiting) and the last number dialled.</summary>
	public class LineSettings
	{
		public string[] m_aForward = { "", "", "", "" };     // index = ForwardType 1 All, 2 Busy, 3 NoAnswer
		public bool[] m_aForwardOn = new bool[4];
		public bool[] m_aForwardVmail = new bool[4];
		public bool m_bCallWaiting = true;
		public string m_sLastDialled = "";
		public int m_nSentStatus = 11;      // last address status told to the presence clients
	}

	public class Room
	{
		public string m_sNumber, m_sName, m_sLayout;
		public int m_nMax;
	}

	public class Party
	{
		public string m_sNumber, m_sName;
		public bool m_bCaller;
		public int m_nState;                // CallState as this party's phone sees it
		// conference attributes
		public bool m_bChair, m_bAudio = true, m_bVideo = true, m_bFloor;
		public int m_nClass = 4, m_nMedia, m_nPos;
	}

	public class Call
	{
		public const int ACTIVE = 0, QUEUED = 1, PARKED = 2;

		public int m_nId;
		public int m_nPlace = ACTIVE;
		public int m_nParkGroup;
		public int m_nReason = 1;           // CallReason
		public bool m_bExternal;
		public bool m_bConference;
		public Room m_oRoom;
		public string m_sLayout = "";
		public int m_nLayoutMode = 1;
		public long m_nSince;               // local wall clock, seconds since 1970 (queue / park time)
		public List<Party> m_oParties = new List<Party>();

		public Party Caller { get { return m_oParties.Find(p => p.m_bCaller); } }

		public Party PartyOf(string sNumber)
		{
			return m_oParties.Find(p => p.m_sNumber == sNumber);
		}
	}

	public class StandInData
	{
		public string m_sDirectoryId, m_sQueue;
		public int m_nVersion;
		public List<string[]> m_oGroups = new List<string[]>();     // { id, name }
		public List<User> m_oUsers = new List<User>();
		public SortedDictionary<int, string> m_oParkGroups = new SortedDictionary<int, string>();
		public List<Room> m_oRooms = new List<Room>();
		public Dictionary<string, LineSettings> m_oLines = new Dictionary<string, LineSettings>();

		public static StandInData Load(string sFile)
		{
			XmlDocument oDoc = new XmlDocument();
			oDoc.Load(sFile);
			XmlElement oRoot = oDoc.DocumentElement;
			StandInData oData = new StandInData();
			oData.m_sDirectoryId = oRoot.GetAttribute("id");
			oData.m_nVersion = int.Parse(oRoot.GetAttribute("version"));
			oData.m_sQueue = oRoot.GetAttribute("queue");

			foreach (XmlElement oEle in oRoot.GetElementsByTagName("Group"))
			{
				oData.m_oGroups.Add(new string[] { oEle.GetAttribute("id"), oEle.GetAttribute("name") });
			}
			foreach (XmlElement oEle in oRoot.GetElementsByTagName("User"))
			{
				User oUser = new User();
				oUser.m_sId = oEle.GetAttribute("id");
				oUser.m_sPassword = oEle.GetAttribute("password");
				oUser.m_sVmPassword = oEle.GetAttribute("vmpassword");
				oUser.m_sLast = oEle.GetAttribute("last");
				oUser.m_sFirst = oEle.GetAttribute("first");
				oUser.m_sTitle = oEle.GetAttribute("title");
				oUser.m_sGroup = oEle.GetAttribute("group");
				oUser.m_sOffice = oEle.GetAttribute("office");
				oUser.m_sMobile = oEle.GetAttribute("mobile");
				oUser.m_sHome = oEle.GetAttribute("home");
				oUser.m_sEmail = oEle.GetAttribute("email");
				oUser.m_sIntro = oEle.GetAttribute("intro");
				oUser.m_bOpen = oEle.GetAttribute("open") != "false";
				oUser.m_bMd5 = oEle.GetAttribute("md5") == "true";
				oUser.m_bSingle = oEle.GetAttribute("single") == "true";
				oUser.m_sPhoto = "";
				if (oEle.GetAttribute("photo") != "")
				{
					string sPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sFile)), oEle.GetAttribute("photo"));
					oUser.m_sPhoto = Convert.ToBase64String(File.ReadAllBytes(sPath));
				}
				XmlElement oDev = oEle["Device"];
				if (oDev != null)
				{
					oUser.m_oDevice = new Device();
					oUser.m_oDevice.m_nId = int.Parse(oDev.GetAttribute("id"));
					oUser.m_oDevice.m_sType = oDev.GetAttribute("type");
					oUser.m_oDevice.m_sName = oDev.GetAttribute("name");
					foreach (XmlElement oLine in oDev.GetElementsByTagName("Line"))
					{
						oUser.m_oDevice.m_oLines.Add(oLine.GetAttribute("number"));
						oData.m_oLines[oLine.GetAttribute("number")] = new LineSettings();
					}
				}
				oData.m_oUsers.Add(oUser);
			}
			foreach (XmlElement oEle in oRoot.GetElementsByTagName("ParkGroup"))
			{
				oData.m_oParkGroups[int.Parse(oEle.GetAttribute("id"))] = oEle.GetAttribute("name");
			}
			foreach (XmlElement oEle in oRoot.GetElementsByTagName("Room"))
			{
				Room oRoom = new Room();
				oRoom.m_sNumber = oEle.GetAttribute("number");
				oRoom.m_sName = oEle.GetAttribute("name");
				oRoom.m_sLayout = oEle.GetAttribute("layout");
				oRoom.m_nMax = int.Parse(oEle.GetAttribute("max"));
				oData.m_oRooms.Add(oRoom);
			}
			return oData;
		}

		public User FindUser(string sId)
		{
			return m_oUsers.Find(u => u.m_sId == sId);
		}

		/// <summary>The user whose terminal has this line, or null for a number outside the directory.</summary>
		public User LineOwner(string sNumber)
		{
			return m_oUsers.Find(u => u.m_oDevice != null && u.m_oDevice.m_oLines.Contains(sNumber));
		}
	}
}
