using System;
using System.Resources;

using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Texts for enum values: the presence status shown in tooltips and logs, and the names the
	/// request messages carry next to the numeric list, search, message, box and action types.
	/// </summary>
	public class Constant
	{
		private static ResourceManager m_oResources = new ResourceManager("SmartAttendantConsole.MultiLanguage.FormLogin", typeof(Constant).Assembly);

		/// <summary>
		/// The presence states 0..8 have their own texts in the login form's language resources,
		/// read in the culture chosen through GlobalizationManager. The call states after them are
		/// shown by their names.
		/// </summary>
		public static string GetUserStatusText(UserStatus enStatus)
		{
			switch (enStatus)
			{
				case UserStatus.PcOnline:
					return m_oResources.GetString("StringOnlinePC", GlobalizationManager.GetCultureInfo());
				case UserStatus.PhoneOnline:
					return m_oResources.GetString("StringOnlinePhone", GlobalizationManager.GetCultureInfo());
				case UserStatus.PPOnline:
					return m_oResources.GetString("StringOnlinePCPhone", GlobalizationManager.GetCultureInfo());
				case UserStatus.Offline:
					return m_oResources.GetString("StringOffline", GlobalizationManager.GetCultureInfo());
				case UserStatus.CallBusy:
					return m_oResources.GetString("StringCallBusy", GlobalizationManager.GetCultureInfo());
				case UserStatus.Away:
					return m_oResources.GetString("StringAway", GlobalizationManager.GetCultureInfo());
				case UserStatus.Working:
					return m_oResources.GetString("StringWorking", GlobalizationManager.GetCultureInfo());
				case UserStatus.Absence:
					return m_oResources.GetString("StringAbsence", GlobalizationManager.GetCultureInfo());
				case UserStatus.Conference:
					return m_oResources.GetString("StringConference", GlobalizationManager.GetCultureInfo());
				default:
					return enStatus.ToString();
			}
		}

		/// <summary>
		/// The wire texts are the enum names, the same names the adaptors parse back with
		/// Enum.Parse.
		/// </summary>
		public static string GetListTypeText(ListTypes enListType)
		{
			return enListType.ToString();
		}

		public static string GetSearchModeText(SearchModes enSearchMode)
		{
			return enSearchMode.ToString();
		}

		public static string GetMsgTypeText(MsgTypes enMsgType)
		{
			return enMsgType.ToString();
		}

		public static string GetMsgBoxTypeText(BoxTypes enBoxType)
		{
			return enBoxType.ToString();
		}

		public static string GetMsgActionText(MsgActions enAction)
		{
			return enAction.ToString();
		}

		/// <summary>
		/// True when the text is a whole number that int.Parse accepts, as the callers parse it
		/// with int.Parse afterwards.
		/// </summary>
		public static bool IsNumeric(string sValue)
		{
			int nValue;
			return int.TryParse(sValue, out nValue);
		}
	}
}
