/*
 * Handles events from the presence-server session for the main form. Login is a chain:
 * Event_PSConnedtOk requests preferences, and Event_PSPreference sends a login, first reconnecting
 * to the first preferred server if needed. Event_PSLogin then requests address-book versions, and
 * Event_AddressListVersion either downloads the intra public list or loads cached lists. After
 * that it notifies service-ready and requests presence. Failures reset the login flags
 * m_bIsPSLogging and m_bIsLoginSessionComplete, call PSReconnect and InitAfterPSDisconnect, or
 * detach PSSessionEvent and close the session. Park-group, park-call and prompt results are
 * checked against the terminal, then queued to form methods through BeginInvoke.
 */
namespace SmartAttendantConsole
{
	using System;
	using System.Diagnostics;
	using System.Collections;
	using System.Windows.Forms;
	using System.Threading;
	using System.Resources;
	using SmartAttendantConsole.Data;
	using XPTable.Editors;
	using XPTable.Models;
	using XPTable.Renderers;
	using SmartAttendantConsole.SELDALIO;
	using SmartAttendantConsole.CallData;

	/// <summary>
	/// SmartAttendant Console Main Form
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{	
		#region Session Event Handler

		/// <summary>
		/// Passes a prompt to FrmEvt_ExecutePrompt only if it is non-null, the console's terminal
		/// can be found, and the prompt belongs to that terminal's selected address.
		/// </summary>
		private void Event_Prompt(object argument)
		{
			try
			{
				// A direct cast lets a null argument through to the null check below, but throws
				// for an object of another type; the catch then rethrows that exception.
				SELDALIOPrompt promptInfo = (SELDALIOPrompt)argument;

				if(promptInfo == null)
				{
					Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
					return;
				}

				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Session Event Prompt");
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Name                     : " + promptInfo.Name);
				Logger.Debug(Logger.LogCategory.UI, "===== DisplayValue             : " + promptInfo.DisplayValue);
				Logger.Debug(Logger.LogCategory.UI, "===== InputType                : " + promptInfo.InputType);
				Logger.Debug(Logger.LogCategory.UI, "===== PromptId                 : " + promptInfo.PromptId);
				Logger.Debug(Logger.LogCategory.UI, "===== ReasonType               : " + promptInfo.ReasonType);
				Logger.Debug(Logger.LogCategory.UI, "===== OutputValue              : " + promptInfo.OutputValue);
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");

				// m_nTerminal picks this console's terminal record; without it there is no
				// selected address to compare against, so the event is dropped.
				Terminal terminalInfo = TerminalManager.getTerminalByTerminalId(m_nTerminal);
				if(terminalInfo == null)
				{
					Logger.Info(Logger.LogCategory.UI, "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
					return;
				}					

				// Prompts for any address other than the terminal's currently selected one are
				// logged and ignored, so prompt handling follows only the selected line.
				if(terminalInfo._selectedAddress != promptInfo.Address)
				{
					Logger.Info(Logger.LogCategory.UI, "Prompt Address[" + promptInfo.Address + "]와 선택된 Address[" + terminalInfo._selectedAddress + "]일치하지 않습니다.");
					return;
				}

				// Prompt 처리 수행
				m_evtPromptBroker promptBroker = new m_evtPromptBroker(FrmEvt_ExecutePrompt);
				object[] promptBrokerParam = new object[1];				
				promptBrokerParam[0] = promptInfo;				
				// BeginInvoke returns at once; FrmEvt_ExecutePrompt runs later on the form's
				// thread, with the one-element array supplying its single argument.
				this.BeginInvoke(promptBroker, promptBrokerParam);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Applies the same null, terminal and selected-address checks as Event_Prompt to a
		/// prompt-cancel event.
		/// </summary>
		private void Event_PromptCancel(object argument)
		{
			try
			{
				SELDALIOPrompt promptInfo = (SELDALIOPrompt)argument;

				if(promptInfo == null)
				{
					Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
					return;
				}

				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Session Event Prompt Cancel");
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Name                     : " + promptInfo.Name);
				Logger.Debug(Logger.LogCategory.UI, "===== DisplayValue             : " + promptInfo.DisplayValue);
				Logger.Debug(Logger.LogCategory.UI, "===== InputType                : " + promptInfo.InputType);
				Logger.Debug(Logger.LogCategory.UI, "===== PromptId                 : " + promptInfo.PromptId);
				Logger.Debug(Logger.LogCategory.UI, "===== ReasonType               : " + promptInfo.ReasonType);
				Logger.Debug(Logger.LogCategory.UI, "===== OutputValue              : " + promptInfo.OutputValue);
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");

				Terminal terminalInfo = TerminalManager.getTerminalByTerminalId(m_nTerminal);
				if(terminalInfo == null)
				{
					Logger.Info(Logger.LogCategory.UI, "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
					return;
				}

				if(terminalInfo._selectedAddress != promptInfo.Address)
				{
					Logger.Info(Logger.LogCategory.UI, "Prompt Address[" + promptInfo.Address + "]와 선택된 Address[" + terminalInfo._selectedAddress + "]일치하지 않습니다.");
					return;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Rebuilds the park group table from a complete list: clears the manager, loads the list,
		/// redraws and sorts the rows, selects a group, then starts the call status display timer.
		/// </summary>
		private void Event_ParkGroupAllList(object argument)
		{	
			try
			{
				// Runs before the null check, so it is called for every event of this kind,
				// including one with a null payload.
				ShowAndRunAfterCMLogin();

				SELDALIOParkGroupList parkGroupList = (SELDALIOParkGroupList)argument;

				if(parkGroupList == null)
				{
					Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
					return;
				}

				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Session Event ParkGroupAllList");
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== ResultId                 : " + parkGroupList.ResultId);
				Logger.Debug(Logger.LogCategory.UI, "===== ResultName               : " + parkGroupList.ResultName);
				Logger.Debug(Logger.LogCategory.UI, "===== ParkGroupList.Count      : " + parkGroupList.ParkGroupList.Count);
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");

				// ResultId 0 means success; any other value shows a notification and returns
				// before the manager is cleared, so the current park group rows are kept.
				if(parkGroupList.ResultId != 0)
				{
					DisplayTerminalNotification("ParkGroupList Fail");
					return;
				}

				// Clearing first makes the received list replace the stored one rather than add to
				// it.
				m_oParkGroupListManager.Clear();

				// The whole list goes in as a single call with 1 and 1 in the page positions, so
				// Filled can be tested straight after.
				m_oParkGroupListManager.AddParkGroupList(parkGroupList.ParkGroupList, 1, 1);

				if(m_oParkGroupListManager.Filled)		// Total Page가 다 찼으면
				{					
					Logger.Info(Logger.LogCategory.UI, "=== Park Group List 수신 완료");			

					// Park Group List의 Row들을 지운다
					ClearParkGroupList();

					// Park Group List의 Row들을 채운다
					ArrayList tempList = m_oParkGroupListManager.GetComposedParkGroupList(m_ImgListParkGroup, m_ImgListCallWait);

					// Rows built from the manager with the park group and call wait image lists
					// are added in list order; SortParkGroupList then sets the final order.
					for(int idx = 0; idx < tempList.Count; idx++)
					{
						AddTableRow(m_oTableModelParkGroup, (XPTable.Models.Row)tempList[idx]);
					}

					SortParkGroupList();
					SelectParkGroup();
				}
				// Reached whenever ResultId is 0, whether or not Filled was true; the null and
				// failure returns above skip it.
				CallStatusDisplayTimerEnable(1000, true);
			}
			catch(Exception ex)
			{
				throw ex;
			}			
		}
		
		/// <summary>
		/// Handles a park group list result. Unlike the full list, it needs only a known terminal
		/// and a zero ResultId before queuing the list to FrmEvt_ExecuteParkGroup on the form's
		/// thread.
		/// </summary>
		private void Event_ParkGroupList(object argument)
		{
			try
			{
				SELDALIOParkGroupList parkGroupList = (SELDALIOParkGroupList)argument;	

				if(parkGroupList == null)
				{
					Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
					return;
				}
				
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Session Event ParkGroupList");
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== ResultId                 : " + parkGroupList.ResultId);
				Logger.Debug(Logger.LogCategory.UI, "===== ResultName               : " + parkGroupList.ResultName);
				Logger.Debug(Logger.LogCategory.UI, "===== ParkGroupList.Count      : " + parkGroupList.ParkGroupList.Count);
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");

				Terminal terminalInfo = TerminalManager.getTerminalByTerminalId(m_nTerminal);
				if(terminalInfo == null)
				{
					Logger.Info(Logger.LogCategory.UI, "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
					return;
				}

				if(parkGroupList.ResultId != 0)
				{
					DisplayTerminalNotification("ParkGroupList Fail");
					return;
				}

				// Park Group 처리 수행
				m_evtParkGroupBroker parkGroupBroker = new m_evtParkGroupBroker(FrmEvt_ExecuteParkGroup);
				object[] parkGroupBrokerParam = new object[1];				
				parkGroupBrokerParam[0] = parkGroupList;				
				this.BeginInvoke(parkGroupBroker, parkGroupBrokerParam);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Same checks as Event_ParkGroupList for a park call list. On success it queues the list
		/// to FrmEvt_ExecuteParkCall through BeginInvoke; on a nonzero ResultId it shows the same
		/// notification text as the park group handlers.
		/// </summary>
		private void Event_ParkCallList(object argument)
		{
			try
			{
				SELDALIOParkCallList parkCallList = (SELDALIOParkCallList)argument;	

				if(parkCallList == null)
				{
					Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
					return;
				}
				
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Session Event ParkCallList");
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== ResultId                 : " + parkCallList.ResultId);
				Logger.Debug(Logger.LogCategory.UI, "===== ResultName               : " + parkCallList.ResultName);
				Logger.Debug(Logger.LogCategory.UI, "===== ParkGroupList.Count      : " + parkCallList.ParkCallList.Count);
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");

				Terminal terminalInfo = TerminalManager.getTerminalByTerminalId(m_nTerminal);
				if(terminalInfo == null)
				{
					Logger.Info(Logger.LogCategory.UI, "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
					return;
				}

				if(parkCallList.ResultId != 0)
				{
					DisplayTerminalNotification("ParkGroupList Fail");
					return;
				}

				// Park Call List 처리 수행
				m_evtParkCallBroker parkCallBroker = new m_evtParkCallBroker(FrmEvt_ExecuteParkCall);
				object[] parkGroupBrokerParam = new object[1];				
				parkGroupBrokerParam[0] = parkCallList;				
				this.BeginInvoke(parkCallBroker, parkGroupBrokerParam);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Checks a participant list result for null, a known terminal and a zero ResultId, and
		/// shows a notification on a nonzero result.
		/// </summary>
		private void Event_ParticipantList(object argument)
		{
			try
			{
				SELDALIOParticipantList participantList = (SELDALIOParticipantList)argument;	

				if(participantList == null)
				{
					Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
					return;
				}
				
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== Session Event ParticipantList");
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");
				Logger.Debug(Logger.LogCategory.UI, "===== ResultId                 : " + participantList.ResultId);
				Logger.Debug(Logger.LogCategory.UI, "===== ResultName               : " + participantList.ResultName);
				Logger.Debug(Logger.LogCategory.UI, "===== ParkGroupList.Count      : " + participantList.ParticipantList.Count);
				Logger.Debug(Logger.LogCategory.UI, "===========================================================================================");

				Terminal terminalInfo = TerminalManager.getTerminalByTerminalId(m_nTerminal);
				if(terminalInfo == null)
				{
					Logger.Info(Logger.LogCategory.UI, "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
					return;
				}

				if(participantList.ResultId != 0)
				{
					DisplayTerminalNotification("ParticipantList Fail");
					return;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Uses as, so a null argument or one of another type is both logged as null and skipped;
		/// with no try block, exceptions from ConferenceListWindowShow reach the caller.
		/// </summary>
		private void Event_ConferenceListInfo(object argument)
		{
			SELDALIOConferenceListInfo conferenceListInfo = argument as SELDALIOConferenceListInfo;
			if(conferenceListInfo == null)
			{
				Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
				return;
			}

			if(conferenceListInfo.ResultId != 0)
			{
				Logger.Info(Logger.LogCategory.UI, "Conference List 요청 실패");
				return;
			}

			// Conference List 윈도우 Show
			ConferenceListWindowShow(conferenceListInfo);
		}
		
		/// <summary>
		/// Logs the logout reply; a missing reply or a nonzero ResultId is only logged.
		/// </summary>
		private void Event_PSLogout(object argument)
		{
			SELDALIOResult logoutResult = argument as SELDALIOResult;
			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== Session Event PS Logout");
			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");

			if(logoutResult == null)
			{
				Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");				
				return;
			}

			if(logoutResult.ResultId != 0)
			{
				Logger.Info(Logger.LogCategory.UI, "Logout 실패! resultCode[" + logoutResult.ResultId + "]");
				return;
			}
		}

		/// <summary>
		/// Runs once the socket to the presence server is up. It requests preferences for the user,
		/// and the reply arrives in Event_PSPreference.
		/// </summary>
		public void Event_PSConnedtOk(object argument)
		{
			Logger.Info(Logger.LogCategory.UI, "==================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== Messenger PS Connected!!");
			Logger.Info(Logger.LogCategory.UI, "==================================================================");

			// PreferenceServer 요청
			int localPort			= SSCPPSSession.getBindLocalPort();
			string localIp			= SSCPPSSession.getLocalIp();
			Version clientVersion	= new Version(Application.ProductVersion);
			string clientVersionStr	= clientVersion.Major + "." + clientVersion.Minor + "." + clientVersion.Build;
			ServerItem tryingServer	= m_oAttendantConsoleInfoManager.getTryPresenceServer();
			bool isIPV4				= true;

			if(tryingServer.IP.LastIndexOf(":") != -1)
			{
				Logger.Info(Logger.LogCategory.UI, "==== SELDALIO IPv6 Type Prefernce 요청");
				isIPV4 = false;
			}
			else
			{
				Logger.Info(Logger.LogCategory.UI, "==== SELDALIO IPv4 Type Prefernce 요청");
				isIPV4 = true;
			}

			// Set before the request so the login is marked in progress through the preference and
			// login steps; the failure paths in this file reset it to false.
			m_bIsPSLogging = true;
			SSCPPSProvider.SeldalioReqPSPreference(m_oAttendantConsoleInfoManager.UserId, isIPV4, 0);
		}

		/// <summary>
		/// On a failed connect, advances the stored presence server choice, clears both login
		/// flags, calls PSReconnect, then resets the login UI.
		/// </summary>
		public void Event_PSConnectFail(object argument)
		{
			Logger.Info(Logger.LogCategory.UI, "==================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== PS MSConnectFail!!");
			Logger.Info(Logger.LogCategory.UI, "==================================================================");

			m_oAttendantConsoleInfoManager.setTryNextPresenceServer();

			m_bIsPSLogging				= false;
			m_bIsLoginSessionComplete	= false;
			PSReconnect(true);

			// 로그인 관련 UI 초기화 작업("Disconnect from Server" or "Auto Connection failed" ) 
			InitAfterPSDisconnect();
		}

		/// <summary>
		/// Handles the login reply. A zero ResultId completes login and requests address versions.
		/// A nonzero one picks a localized message and either answers an authentication challenge
		/// or tears the session down.
		/// </summary>
		private void Event_PSLogin(object argument)
		{
			SELDALIOLogin loginResult = (SELDALIOLogin)argument;

			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== Session Event PS Login");
			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");
			Logger.Info(Logger.LogCategory.UI, "**** Event_Login Time:" + DateTime.Now.ToString());

			if(loginResult == null)
			{
				Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");				
				return;
			}

			bool isUserAuthenticationTime = false;

			if(loginResult.ResultId != 0)
			{
				Logger.Info(Logger.LogCategory.UI, "Login 실패! resultCode[" + loginResult.ResultId + "]");

				string strResult = string.Empty;
				// Codes 12, 14 and 15 share one message and also call PSReconnect; code 5 also
				// calls PSReconnectByInvalidUser; unlisted codes fall to StringFailLogin.
				switch(loginResult.ResultId)
				{
					case 5 :
						strResult = m_oResources.GetString("StringNotExitId", GlobalizationManager.GetCultureInfo());

						// Terminal 정보를 요청한다.
						PSReconnectByInvalidUser(true);

						break;
					case 6 :
						strResult = m_oResources.GetString("StringInvalidPassword", GlobalizationManager.GetCultureInfo());
						break;
					case 2 :
						strResult = m_oResources.GetString("StringNotExistTerminal", GlobalizationManager.GetCultureInfo());
						break;
					case 11 :
						strResult = m_oResources.GetString("StringExistUser", GlobalizationManager.GetCultureInfo());
						break;
					case 12 :
						strResult = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo());
						PSReconnect(true);
						break;
					case 14 :
						strResult = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo());
						PSReconnect(true);
						break;
					case 15 :
						strResult = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo());
						PSReconnect(true);
						break;
					case 19 :
						strResult = m_oResources.GetString("StringUnmatchPassword", GlobalizationManager.GetCultureInfo());
						break;
					case 18 :
						// Code 18 with a non-empty AuthencationKey is treated as a challenge to
						// answer; with an empty key it becomes an ordinary failure message.
						if(loginResult.AuthencationKey != string.Empty)
						{
							Logger.Info(Logger.LogCategory.UI, "Login AuthenticationKey[" + loginResult.AuthencationKey + "]");
							isUserAuthenticationTime = true;
							strResult = m_oResources.GetString("StringAuthenticationPassword", GlobalizationManager.GetCultureInfo());
						}
						else
						{
							strResult = m_oResources.GetString("StringAuthenticationFail", GlobalizationManager.GetCultureInfo());
							Logger.Info(Logger.LogCategory.UI, "Login 실패! AuthencationKey is empty...");
						}	

						break;
					case 55 :
						strResult = m_oResources.GetString("StringMaxLicense", GlobalizationManager.GetCultureInfo());
						break;
					default :
						strResult = m_oResources.GetString("StringFailLogin", GlobalizationManager.GetCultureInfo());
						break;
				}

				// Only case 18 with a key sets this flag, so every other failure takes the
				// teardown branch below.
				if(isUserAuthenticationTime == true)
				{
					string pwdHashString	= "";
					string sourcePwdHashStr	= "";

					// The challenge input is password + ":@" + key + "@"; for password "pw" and
					// key "abc" that is "pw:@abc@", which is then passed through
					// AuthencationStringByMD5.
					sourcePwdHashStr		= m_oAttendantConsoleInfoManager.UserPassword + ":@" + loginResult.AuthencationKey + "@";
					pwdHashString			= AuthencationStringByMD5(sourcePwdHashStr);

					int localPort			= SSCPPSSession.getBindLocalPort();
					string localIp			= SSCPPSSession.getLocalIp();
					Version clientVersion	= new Version(Application.ProductVersion);
					string clientVersionStr	= clientVersion.Major + "." + clientVersion.Minor + "." + clientVersion.Build;

					// Resends login with the computed string in the password position and the key
					// as an extra argument; the login flags stay set, and the new reply comes back
					// to this same handler.
					SSCPPSProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId, pwdHashString, clientVersionStr, localIp, localPort, m_oAttendantConsoleInfoManager.UpdateTryCount, loginResult.AuthencationKey, 0);
				}
				else
				{
					// Teardown clears both flags and shows the message. PSSessionEvent is detached
					// from SessionPSEventManager before CloseSession, so the closing session's
					// events no longer reach this form.
					m_bIsPSLogging				= false;
					m_bIsLoginSessionComplete	= false;
					SetControlText(m_lbLoginStatus, strResult);
					PSStatusChange(true);

					SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
					SSCPPSSession.CloseSession();
				}
				// Every failure returns here, so the success steps below run only for ResultId 0.
				return;
			}

			// Success path: settings are saved, status is refreshed and PSLogin is marked true
			// before the address version request goes out.
			m_oAttendantConsoleInfoManager.SaveData();

			PSStatusChange(true);

			m_oAttendantConsoleInfoManager.PSLogin	= true;

			SetControlText(m_lbLoginStatus, m_oResources.GetString("StringPSSucceedLogin", GlobalizationManager.GetCultureInfo()));	// Login Success

			// 주소록 갱신
			SSCPPSProvider.SeldalioReqAddressVersion(ListTypes.AllAddressBook, m_oAttendantConsoleInfoManager.IntraPublicVersion.ToString(), m_oAttendantConsoleInfoManager.ExternalPublicVersion.ToString(), 0);

			// The address version request above sends the cached IntraPublic and ExternalPublic
			// versions; its reply arrives in Event_AddressListVersion, and this status text stays
			// until then.
			SetControlText(m_lbLoginStatus, m_oResources.GetString("StringLoadingIntraPublicContact", GlobalizationManager.GetCultureInfo())); // "사내 공유 주소록 가져오기.."
		}

		/// <summary>
		/// Handles the preference reply. It stores the server list and then logs in, either on the
		/// current connection or by reconnecting to the first preferred server; a null reply tears
		/// the session down.
		/// </summary>
		private void Event_PSPreference(object argument)
		{
			SSCPPSPreference preference = argument as SSCPPSPreference;

			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== Session Event PSPreference");
			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");

			if(preference == null)
			{
				Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");				
				// Null reply: reconnect is requested first, then flags are cleared, the message is
				// shown, PSSessionEvent is detached and the session is closed.
				PSReconnect(true);

				m_bIsPSLogging				= false;
				m_bIsLoginSessionComplete	= false;
				SetControlText(m_lbLoginStatus, m_oResources.GetString("StringEmptyPSPreference", GlobalizationManager.GetCultureInfo()));	// SS to PS incorrect
				PSStatusChange(false);

				SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
				SSCPPSSession.CloseSession();
				return;
			}

			int localPort			= SSCPPSSession.getBindLocalPort();
			string localIp			= SSCPPSSession.getLocalIp();
			Version clientVersion	= new Version(Application.ProductVersion);
			string clientVersionStr	= clientVersion.Major + "." + clientVersion.Minor + "." + clientVersion.Build;

			// With an empty server list the stored server order is left as is and login goes
			// straight to the current server with the plain password and an empty key.
			if(preference.PresenceServerList.Count == 0)
			{
				Logger.Info(Logger.LogCategory.UI, "PS Preference 정보 없음");
				SSCPPSProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId, m_oAttendantConsoleInfoManager.UserPassword, clientVersionStr, localIp, localPort, m_oAttendantConsoleInfoManager.UpdateTryCount, "", 0);
				Logger.Info(Logger.LogCategory.UI, "**** SeldalioReqLogin Time:" + DateTime.Now.ToString());
				return;
			}

			// PS 1번 서버를 확인하여야 한다.
			ServerItem currentConnectedServer		= m_oAttendantConsoleInfoManager.getCurrentPresenceServer();
			// With no current server recorded, the handler returns without sending a login and
			// leaves the login flags as they were.
			if(currentConnectedServer == null)
			{
				return;
			}

			ServerItem preferencePS1				= (ServerItem)preference.PresenceServerList[0];

			// For example, if the console is connected to server B while the preferences list A
			// first, the new order is saved and the console reconnects through PSLoginRequest
			// instead of logging in to B.
			if(currentConnectedServer.IP != preferencePS1.IP)
			{
				Logger.Info(Logger.LogCategory.UI, "현재 연결 PS[" + currentConnectedServer.IP + "] Preference PS1[" + preferencePS1.IP + "] 불일치, PS 1로 다시 접속");


				// PS Preference 결과값 불일치 시에 다시 조정한다.
				m_oAttendantConsoleInfoManager.SetPreferencePresenceServer(preference.PresenceServerList);
				m_oAttendantConsoleInfoManager.SaveData();

				// Each Sleep blocks the calling thread for one second, so this path pauses two
				// seconds around the UI reset.
				Thread.Sleep(1000);
				InitAfterPSDisconnect();
				Thread.Sleep(1000);

				// PS로 로그인을 다시한다.
				PSLoginRequest();
			}
			else
			{
				m_oAttendantConsoleInfoManager.SetPreferencePresenceServer(preference.PresenceServerList);
				m_oAttendantConsoleInfoManager.SaveData();

				// Current server already matches the first preference: the list is still stored
				// and saved, and the login reply will reach Event_PSLogin.
				SSCPPSProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId, m_oAttendantConsoleInfoManager.UserPassword, clientVersionStr, localIp, localPort, m_oAttendantConsoleInfoManager.UpdateTryCount, "", 0);
				Logger.Info(Logger.LogCategory.UI, "**** SeldalioReqLogin Time:" + DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// Presence Server Host인 MyMessenger와 연결 Socket이 끊어졌을 때의 처리 부분입니다.
		/// </summary>
		/// <param name="argument"></param>
		private void Event_PSDisconnect(object argument)
		{
			Logger.Info(Logger.LogCategory.UI, "==================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== Messenger PS Disconnect!!");
			Logger.Info(Logger.LogCategory.UI, "==================================================================");

			// The status text is fixed English rather than a resource string; the server choice is
			// then advanced before PSReconnect, and the UI reset follows a one-second pause.
			SetControlText(m_lbLoginStatus, "Disconnected from presence server");

			m_oAttendantConsoleInfoManager.setTryNextPresenceServer();	

			PSReconnect(true);

			// 로그인 관련 UI 초기화 작업("Disconnect from Server" or "Auto Connection failed" ) 
			Thread.Sleep(1000);
			InitAfterPSDisconnect();
		}

		/// <summary>
		/// Handles a server-forced logout. It chooses a message by ResultId, with code 12 also
		/// calling PSReconnect, shows it, sets DialogResult.Ignore and queues Close through
		/// BeginInvoke, so the form closes after this handler returns.
		/// </summary>
		private void Event_PSForceLogout(object argument)
		{
			SELDALIOResult logoutResult = (SELDALIOResult)argument;

			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== Session Event PS ForceLogout");
			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");

			if(logoutResult == null)
			{
				Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");
				return;
			}

			Logger.Info(Logger.LogCategory.UI, "Force Logout! resultCode[" + logoutResult.ResultId + "]");

			string strResult = string.Empty;
			switch(logoutResult.ResultId)
			{
				case 12 :
					strResult = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo());
					PSReconnect(true);
					break;
				case 13 :
					strResult = m_oResources.GetString("StringLoginOtherComputer", GlobalizationManager.GetCultureInfo());
					break;
				default :
					strResult = m_oResources.GetString("StringDisconnectFromPS", GlobalizationManager.GetCultureInfo());
					break;
			}		
		
			SetControlText(m_lbLoginStatus, strResult);
			DialogResult = DialogResult.Ignore;
			this.BeginInvoke(new m_evtFrmClose(Close));
		}

		/// <summary>
		/// Compares the server's address-book versions with the cached ones. If the intra public
		/// list is outdated or missing, it requests a download; otherwise it fills the search,
		/// monitoring and phone book views from local cache and requests presence.
		/// </summary>
		private void Event_AddressListVersion(object argument)
		{
			SELDALIOAddressListVersion addressListVersion = argument as SELDALIOAddressListVersion;

			if(addressListVersion == null)
			{
				Logger.Warn(Logger.LogCategory.UI, "Argument is null!. Skip event");				
				return;
			}

			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");
			Logger.Info(Logger.LogCategory.UI, "===== Session Event AddressList");
			Logger.Info(Logger.LogCategory.UI, "===== AddressList Version Count :" + addressListVersion.AddressVersionList.Count.ToString());
			Logger.Info(Logger.LogCategory.UI, "===========================================================================================");

			// A version failure shows a message, resets the login UI and reconnects, without
			// setting the completion flags at the end.
			if(addressListVersion.ResultId != 0)
			{
				Logger.Info(Logger.LogCategory.UI, "AddressListVersion 실패! resultCode[" + addressListVersion.ResultId + "]");
				SetControlText(m_lbLoginStatus, m_oResources.GetString("StringFailReceiveContactVersion", GlobalizationManager.GetCultureInfo()));				// Fail Receive Contact Version
				InitAfterPSDisconnect();
				PSReconnect(true);
				return;
			}

			// The update indicator is cleared first and turned back on only if a version differs
			// or a download is requested below.
			ChangeContactUpdateStatus(false);

			int listCount = addressListVersion.AddressVersionList.Count;
			
			AddressListVersion itemTmp;
			for(int i=0; i<listCount; i++)
			{
				itemTmp = (AddressListVersion)addressListVersion.AddressVersionList[i];
				// Only entries with ListType 0 are used; each stores and saves its Id, and a
				// version mismatch such as cached 3 against server 4 marks the intra public list
				// for update.
				if(itemTmp.ListType == 0)
				{
					m_oAttendantConsoleInfoManager.IntraPublicId = itemTmp.Id;
					m_oAttendantConsoleInfoManager.SaveData();

					if(m_oAttendantConsoleInfoManager.IntraPublicVersion != itemTmp.Version)
					{
						m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate = true;
						ChangeContactUpdateStatus(true);
					}
				}
			}
	
			bool bIsUpdated = false;
			
			#region 사내 공용 주소록을 갱신이 필요할경우
			// Version 0 forces a download of page 1; the cache-load failure path below also resets
			// the version to 0 for the same reason.
			if(m_oAttendantConsoleInfoManager.IntraPublicVersion == 0 || m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate)
			{			
				ChangeContactUpdateStatus(true);
				SSCPPSProvider.SeldalioReqAddressList(m_oAttendantConsoleInfoManager.IntraPublicId, ListTypes.IntraPublic, 1, m_oAttendantConsoleInfoManager.IntraPublicVersion, 0);
				
				bIsUpdated = true;
			}
			#endregion

			// Login Process는 끝나고 UserList Process가 끝나려면 
			// true 이여야 한다. 값 셋팅시점이 문제가 발생할수있다..
			if(!m_bIsUserListUpdateSessionComplete)
			{
				// Until a pass has completed, a pending intra public update returns here; this
				// skips the cache loads and the flag assignments at the end of the handler.
				Logger.Info(Logger.LogCategory.UI, "=== Public Intra/Extra Address List 갱신 비교..");
				
				if(m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate)
				{
					Logger.Info(Logger.LogCategory.UI, "=== Public Intra 주소록 갱신 요청");
					return;
				}
				else
				{
					Logger.Info(Logger.LogCategory.UI, "=== Public Intra/Extra 주소록갱신 무시");				
				}
			}

			#region Local에 캐싱되어있는 사내 공용 주소록을 가져온다.

			// Cache loading runs only when no download was requested in this pass.
			if(bIsUpdated == false)
			{
				Logger.Info(Logger.LogCategory.UI, "======================================================");
				Logger.Info(Logger.LogCategory.UI, "=== IntraPublicAddress 캐싱 로딩 수행");				
					
				// Public User Intra List 로딩
				ArrayList intraPublicList = m_oIntraListManager.LoadIntraPublicAddressFromLocal();
				// A null result resets the version to 0, saves it and requests the full list;
				// bIsUpdated stays false, so the steps after this block still run.
				if(intraPublicList == null)
				{
					Logger.Info(Logger.LogCategory.UI, "IntraPublicAddress 로딩 에러..");
					// IntraPublicAddress file 이 없거나 처리 시 에러가 발생한 경우
					m_oAttendantConsoleInfoManager.IntraPublicVersion = 0;
					m_oAttendantConsoleInfoManager.SaveData();
					SSCPPSProvider.SeldalioReqAddressList(m_oAttendantConsoleInfoManager.IntraPublicId, ListTypes.IntraPublic, 1, m_oAttendantConsoleInfoManager.IntraPublicVersion, 0);
				}
				else
				{
					// Cached pages keep their own CurrentPage and TotalPage values, and the search
					// table is built only once PublicFilled reports every page present.
					for(int idx = 0; idx < intraPublicList.Count; idx++)
					{
						SELDALIOAddressList temp = (SELDALIOAddressList)intraPublicList[idx];
						m_oIntraListManager.AddSortedPublicUserList(temp.UserList, temp.CurrentPage, temp.TotalPage);
					}

					if(m_oIntraListManager.PublicFilled)
					{
						m_oIntraListManager.SortPublicUserList();
					
						// Search List의 Row들을 지운다
						ClearSearchList();
						
						// Search List의 Row들을 채운다
						ArrayList _tempList = m_oIntraListManager.GetComposedPublicUserSearchList(m_ImgListStatus, m_ImgListCallType, m_ImgListPhoneType);

						// Composed rows go into m_oTableModelSearch one by one and are ordered
						// afterwards by SortSearchList.
						for(int idx = 0; idx < _tempList.Count; idx++)
						{
							AddSearchTableRow(m_oTableModelSearch, (XPTable.Models.Row)_tempList[idx]);
						}					
									
						SortSearchList();

						// Tree Node List로 Public User Address를 정렬한다.
						m_oIntraListManager.GetComposedPublicUserList();

						#region 모니터링 처리

						Logger.Info(Logger.LogCategory.UI, "======================================================");
						Logger.Info(Logger.LogCategory.UI, "=== Monitoring 정보 캐싱 로딩 수행");				
					
						// Monitoring List 로딩
						ArrayList monitoringList = m_oIntraListManager.LoadMonitoringInfoFromLocal();

						// Monitoring data is optional: each cached list goes in as page 1 of 1,
						// and the board loads only if MonitoringFilled is then true.
						if(monitoringList != null)
						{
							for(int idx = 0; idx < monitoringList.Count; idx++)
							{
								SELDALIOAddressList temp = (SELDALIOAddressList)monitoringList[idx];
								m_oIntraListManager.AddMonitoringUserList(
															temp.UserList, 
															1,
															1,
															m_ImgListMStatus, 
															m_ImgListMCallType, 
															m_ImgListMPhoneType, 
															m_ImgListMonitoringStatusFocused, 
															m_ImgListMonitoringStatus
														);								
							}
	
							if(m_oIntraListManager.MonitoringFilled)
							{
								m_oIntraListManager.GetComposedMonitoringGroupList();				
					
								// Monitoring 정보를 로딩한다.						
								LoadMonitoringBoard();
							}
						}

						#endregion										

						SetControlText(m_lbLoginStatus, m_oResources.GetString("StringSuccessIntraPublicContact", GlobalizationManager.GetCultureInfo()));		// Load Contact Success	

						Logger.Debug(Logger.LogCategory.UI, "==========Udpate Treeview (사내공용 List) ==========");
					}
				}
			}
			#endregion

			#region Local에 캐싱되어있는 사외 개인 주소록을 가져온다.
			// Cached external private contacts load the same way, each list as page 1 of 1;
			// nothing is shown unless Filled becomes true.
			if(bIsUpdated == false)
			{
				Logger.Info(Logger.LogCategory.UI, "======================================================");
				Logger.Info(Logger.LogCategory.UI, "=== ExtraPrivateAddress 캐싱 로딩 수행");				
				
				ArrayList extraPrivateList = m_oExPrivateListManager.LoadExtraPrivateAddressFromLocal();
				if(extraPrivateList != null)
				{
					for(int idx = 0; idx < extraPrivateList.Count; idx++)
					{
						SELDALIOAddressList temp = (SELDALIOAddressList)extraPrivateList[idx];
						m_oExPrivateListManager.AddUserList(temp.UserList, 1, 1);
					}

					if(m_oExPrivateListManager.Filled)
					{
						// The prefix list is loaded before ApplyPrefixToUserAddress uses it, and
						// the user list is composed only after prefixes are applied, so
						// LoadPhoneBook shows the rewritten numbers.
						m_oExPrivateListManager.LoadExternalPrefixListFromLocal(); //  내선번호 자동치환
						
						// Auto Prefix의 설정에 따라서 UserAddress의 중계대 번호를 치환한다.
						m_oExPrivateListManager.ApplyPrefixToUserAddress();
						
						m_oExPrivateListManager.GetComposedUserList();

						// Main UI에 표시한다.
						LoadPhoneBook();		
					}
				}				
			}
			#endregion

			// Clears the status text and then blocks for one second before the ready check.
			SetControlText(m_lbLoginStatus, "");
			Thread.Sleep(1000);

			// This handler sets the flag only at its end, so its own first run arrives here with
			// the value from entry; the ready notice and ShowAndRunAfterPSLogin need it already
			// true.
			if(m_bIsUserListUpdateSessionComplete == true)
			{
				// SeldalioNotifyServiceReady
				SSCPPSProvider.SeldalioNotifyServiceReady();
				Logger.Info(Logger.LogCategory.UI, "PS SeldalioNotifyServiceReady 전송");
				ShowAndRunAfterPSLogin();
			}


			// When no download is pending, refresh is enabled, the presence composer is emptied
			// and presence for all users and all addresses is requested from page 1.
			if(!bIsUpdated)
			{
				ControlEnableChange(m_btnRefreshDirectory, true);
				m_oPresenceListComposer.Clear();
				SSCPPSProvider.SeldalioReqPresenceAllUser(m_oAttendantConsoleInfoManager.UserId, 1, 0);
				SSCPPSProvider.SeldalioReqPresenceAllAddress(m_oAttendantConsoleInfoManager.UserId, 1, 0);
			}

			// Reached on every path that does not return early; both flags become true, which lets
			// the ready notice above run on the next pass.
			m_bIsUserListUpdateSessionComplete	= true;
			m_bIsLoginSessionComplete			= true;
		}

		#endregion		
	}
}
