/*
 * Receives command events from the CM and PS sessions and sends each numeric command code to its
 * handler on the main form. The CM login, connect, disconnect, preference and forced-logout
 * handlers are written out here. PS events that arrive while m_bIsLoginSessionComplete or
 * m_bIsUserListUpdateSessionComplete is false are held in m_oSessionMsgQueue. They are replayed in
 * arrival order through QueueSessionEvent once both flags are true after a PS dispatch. A CM
 * connect sends a login request, and the login reply either resends it with an MD5-derived
 * credential, closes the session, or loads terminals, sets the local clock and requests soft keys
 * or park groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using System.Text;

using XPTable.Models;
using XPTable.Editors;
using XPTable.Renderers;

using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.CallData;


using System.Diagnostics;


namespace SmartAttendantConsole
{
	public partial class FormMain : System.Windows.Forms.Form
	{

		#region private
		/// <summary>
		///  PS Reconnect Event Handler
		/// </summary>
        private void PSReconnectByInvalidUser(bool bStart)
        {

            // The timer is changed only on the UI thread. From another thread the same method is
            // queued with BeginInvoke and returns at once, so the timer state changes after the
            // call has returned.
            if (InvokeRequired == false) 
			{  
				if(bStart == true)
				{        
					Logger.Info("UI","=====================================================================");
					Logger.Info("UI","===== 메신저 PS 재접속 대기 타이머 시작");
					Logger.Info("UI","=====================================================================");
					Logger.Info("UI","===== 메신저 PS 재접속 대기 타임["+15000+"]MSec");

					// A start sets the wait to a fixed 15000 ms before enabling. A stop only
					// disables and leaves the interval as it was.
					m_timerPSReconnect.Interval = 15000;
					m_timerPSReconnect.Enabled  = bStart;
				}
				else
				{					
					Logger.Info("UI","==================================================================");
					Logger.Info("UI","== 메신저 PS 재접속 대기 타이머 중지");   
					Logger.Info("UI","==================================================================");
					m_timerPSReconnect.Enabled = bStart;
				}
			}
		
            else
            {
                // BeginInvoke posts the call to the form's thread and does not wait. Passing this
                // method's own delegate makes the second pass take the InvokeRequired == false
                // branch.
                m_evtFrmServerReconnect feed = new m_evtFrmServerReconnect(PSReconnectByInvalidUser);
                this.BeginInvoke(feed, new Object[] { bStart });              
            }
        }

		/// <summary>
		///  CM Reconnect Event Handler
		/// </summary>
        private void CMReconnectByInvalidUser(bool bStart)
        {

            // Uses the same pattern as the PS handler but drives m_timerCMReconnect. Event_CMLogin
            // calls it with true when the login result is 5.
            if (InvokeRequired == false)
			{
				if(bStart == true)
				{
					Logger.Info("UI","=====================================================================");
					Logger.Info("UI","===== 메신저 CM 재접속 대기 타이머 시작");
					Logger.Info("UI","=====================================================================");
					Logger.Info("UI","===== 메신저 CM 재접속 대기 타임["+15000+"]MSec");

					m_timerCMReconnect.Interval = 15000;
					m_timerCMReconnect.Enabled  = bStart;
				}
				else
				{        
					Logger.Info("UI","==================================================================");
					Logger.Info("UI","== 메신저 CM 재접속 대기 타이머 중지");    
					Logger.Info("UI","==================================================================");
					m_timerCMReconnect.Enabled = bStart;
				}
			}
            else
            {
                m_evtFrmServerReconnect feed = new m_evtFrmServerReconnect(CMReconnectByInvalidUser); 
                this.BeginInvoke(feed, new Object[] { bStart }); 
            }
        }
        #endregion


		#region event from CM Server

        /// <summary>
        /// Dispatches a CM command by its number. requestMsg is not used here, and numbers without
        /// a case fall to default and are dropped. Any exception from a handler is logged with its
        /// stack trace and rethrown to the caller.
        /// </summary>
        private void CMSessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
        {
            try
            {
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Main CM Session Event cmd[" + cmd + "] cmdType[" + cmdType + "] target[" + target + "]");
                Logger.Info("UI", "===========================================================================================");
              

                switch (cmd)
                {
                    case 201:
                        Event_CMLogin(arg);
                        break;
                    case 200:
                        Event_CMLogout(arg);
                        break;
                    case 216:
                        Event_CMForceLogout(arg);
                        break;
                    case 14:
                        Event_SoftKeySet(arg);
                        break;
                    case 61:
                        Event_SoftKeyDescription(arg);
                        break;
                    case 40:
                        Event_CallInfo(arg);
                        break;
                    case 42:
                        Event_CallStateInfo(arg);
                        break;
                    case 43:
                        Event_SelectSoftKeys(arg);
                        break;
                    case 44:
                        Event_DisplayText(arg);
                        break;
                    case 62:
                        Event_DisplayIndicator(arg);
                        break;
                    case 215:
                        Event_DeviceStatusNotify(arg);
                        break;
                    case 45:
                        Event_ActionDescript(arg);
                        break;
                    case 46:
                        Event_Prompt(arg);
                        break;
                    case 68:
                        Event_PromptCancel(arg);
                        break;
                    case 31:
                        // Code 31 serves two handlers: a target of 0 goes to
                        // Event_ParkGroupAllList, and any other target goes to
                        // Event_ParkGroupList.
                        if (target == 0)
                            Event_ParkGroupAllList(arg);
                        else
                            Event_ParkGroupList(arg);
                        break;
                    case 33:
                        Event_ParkCallList(arg);
                        break;
                    case 30:
                        Event_ConferenceListInfo(arg);
                        break;
                    case 218:
                        Event_CallIndication(arg);
                        break;

                    // Codes 2001 to 2003 are connection-level events raised alongside the server
                    // replies. Their handlers are below in this file.
                    case 2003:
                        Event_CMConnedtOk(arg);
                        break;
                    case 2002:
                        Event_CMConnectFail(arg);
                        break;
                    case 2001:
                        Event_CMDisconnect(arg);
                        break;

                    case 619:
                        Event_CMPreferenceUpdate(arg);
                        break;
                    case 618:
                        Event_CMStatusUpdate(arg);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UI", ex.StackTrace);
                throw ex;
            }
        }

        #endregion
       
		#region event from PS Server
		/// <summary>
		/// Handles PS events in three stages. It drops messages whose target is not 0, defers
		/// messages that arrive while login or the user-list update is still in progress, then
		/// dispatches and, if both stages are done, drains the deferred queue.
		/// </summary>
		private void PSSessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
        {
            try {
                Logger.Info("UI","===========================================================================================");
			    Logger.Info("UI","===== Main PS Session Event cmd["+cmd+"] cmdType["+cmdType+"] target["+target+"]");
			    Logger.Info("UI","===========================================================================================");

			    if(target != 0)
			    {
                    Logger.Info("UI","===== Not matched target message! cmd["+cmd+"] target["+target+"]");
				    return;
			    }

			    // While login is in progress only commands 201, 400, 423, 435, 200, 14, 61, 2001,
			    // 2002 and 2003 pass through. Anything else, such as 406, is stored with its
			    // request and argument and handled later.
			    if(m_bIsLoginSessionComplete == false)
			    {
                    Trace.WriteLine("===== Login Session Progressing..");
				    if(		(cmd != 201) &&
						    (cmd != 400) &&
						    (cmd != 423) &&
						    (cmd != 435) &&
						
						    (cmd != 200) &&
						    (cmd != 14) &&
						    (cmd != 61) &&
						    (cmd != 2003) &&
						    (cmd != 2002) &&
						    (cmd != 2001) )
				    {
                        Trace.WriteLine("===== Skip Event cmd["+cmd+"] cmdType["+cmdType+"]");
                        SessionMsgInfo session = new SessionMsgInfo(cmd, requestMsg, arg);
					    m_oSessionMsgQueue.Add(session);
					    return;
				    }
			    }
			    else if(m_bIsUserListUpdateSessionComplete == false)
			    {
                    // Once login is done but the user-list update is not, only 405 and 406 are
                    // deferred and every other command is dispatched now. Command 405 has no case
                    // in either switch, so on replay it reaches default and does nothing.
                    Trace.WriteLine("===== User List Update Progressing..");
				    if( (cmd == 406) || (cmd == 405))
				    {
                        Trace.WriteLine("===== Skip Event cmd["+cmd+"] cmdType["+cmdType+"]");
                        SessionMsgInfo session = new SessionMsgInfo(cmd, requestMsg, arg);
					    m_oSessionMsgQueue.Add(session);
					    return;
				    }	
			    }

			    // Each case here is repeated in QueueSessionEvent. A new PS command must be added
			    // to both switches, or it is handled live but ignored on replay.
			    switch(cmd)
			    {
					    // From PS
					    case 201:
						    Event_PSLogin(arg);
						    break;
					    case 200:
						    Event_PSLogout(arg);
						    break;
					    case 423:
						    Event_PSPreference(arg);
						    break;
					    case 216:
						    Event_PSForceLogout(arg);
						    break;
					    case 400:
						    Event_AddressList(arg);
						    break;
					    case 406:
						    Event_PresenceNotify(arg);
						    break;
					    case 404:
						    Event_PresenceInfo(arg);
						    break;

					    case 2003:
						    Event_PSConnedtOk(arg);
						    break;
					    case 2002:
						    Event_PSConnectFail(arg);
						    break;
					    case 2001:
						    Event_PSDisconnect(arg);
						    break;

					    case 435:
						    Event_AddressListVersion(arg);
						    break;
					    case 436:
						    Event_AddressBookUpdate(arg);
						    break;
					    case 432:
						    Event_AddressPresenceNotify(arg);
						    break;
					    case 430:
						    Event_AllAddressPresence(arg);
						    break;
					    case 431:
						    Event_AllUserPresence(arg);
						    break;

					    default:
						    break;
			    }


			    //Login 관련 메시지가 접속 완료 올 때 Queueing Message 처리. 
			    if(m_oSessionMsgQueue.Count > 0 && m_bIsLoginSessionComplete == true 
					    && m_bIsUserListUpdateSessionComplete == true)
			    {
                    // The drain runs only when both flags are true after this event's own
                    // dispatch, so the event that completes a stage also starts the replay. Items
                    // are taken from the front and removed only after their handler returns; if a
                    // handler throws, that item stays at the head and the exception propagates.
                    Trace.WriteLine("===== Queue Session Event 처리 시작");
				    while(m_oSessionMsgQueue.Count != 0)
				    {
                        SessionMsgInfo session = (SessionMsgInfo)m_oSessionMsgQueue[0];
					
					    QueueSessionEvent(session.Cmd, session.Requester, session.Argument);
					
					    m_oSessionMsgQueue.RemoveAt(0);
				    }
                    Trace.WriteLine("===== Queue Session Event 처리 완료");
			    }
            }
            catch (Exception ex)
            {
                Logger.Error("UI", ex.StackTrace);
                throw ex;
            }

		}
		/// <summary>
		/// Replays a deferred PS event with the same command mapping as PSSessionEvent but without
		/// the target check or the login gates, so a replayed event is never queued again.
		/// requestMsg is carried but not used.
		/// </summary>
		private void QueueSessionEvent(int cmd, object requestMsg, object arg)
        {
            try
            {
                Trace.WriteLine("===========================================================================================");
                Trace.WriteLine("===== Queue Session Event cmd[" + cmd + "]");
                Trace.WriteLine("===========================================================================================");

                switch (cmd)
                {
                    // From PS
                    case 201:
                        Event_PSLogin(arg);
                        break;
                    case 200:
                        Event_PSLogout(arg);
                        break;
                    case 423:
                        Event_PSPreference(arg);
                        break;
                    case 216:
                        Event_PSForceLogout(arg);
                        break;
                    case 400:
                        Event_AddressList(arg);
                        break;
                    case 406:
                        Event_PresenceNotify(arg);
                        break;
                    case 404:
                        Event_PresenceInfo(arg);
                        break;

                    case 2003:
                        Event_PSConnedtOk(arg);
                        break;
                    case 2002:
                        Event_PSConnectFail(arg);
                        break;
                    case 2001:
                        Event_PSDisconnect(arg);
                        break;

                    case 435:
                        Event_AddressListVersion(arg);
                        break;
                    case 436:
                        Event_AddressBookUpdate(arg);
                        break;
                    case 432:
                        Event_AddressPresenceNotify(arg);
                        break;
                    case 430:
                        Event_AllAddressPresence(arg);
                        break;
                    case 431:
                        Event_AllUserPresence(arg);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.StackTrace);
                throw ex;
            }
		}

		#endregion

		#region event from TCP LIB

		/// <summary>
		/// Runs when the CM socket connects and sends the first login with the stored plain
		/// password. The request also carries the local IP and bound port of the session, the
		/// stored UpdateTryCount, an empty authentication key and 0.
		/// </summary>
		public void Event_CMConnedtOk(object argument)
		{
			Logger.Info("UI","==================================================================");
			Logger.Info("UI","===== CM Connected!!");    
			Logger.Info("UI","==================================================================");

            int nBindLocalPort = SSCPCMSession.getBindLocalPort();
            string sLocalIP = SSCPCMSession.getLocalIp();

            Version version = new Version(Application.ProductVersion);
            string szVersion = String.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
						    
		    SSCPCMProvider.SeldalioReqLogin
			    (m_oAttendantConsoleInfoManager.UserId,
			    m_oAttendantConsoleInfoManager.UserPassword,
                szVersion,
			    sLocalIP, nBindLocalPort,
			    m_oAttendantConsoleInfoManager.UpdateTryCount,
                    "", 0);
		}
        /// <summary>
        /// The server index is moved on before CMReconnect starts, so the next attempt targets the
        /// next CM server. InitAfterCMDisconnect then resets form state after a one-second pause on
        /// the calling thread.
        /// </summary>
        public void Event_CMConnectFail(object argument)
		{
			Logger.Info("UI","==================================================================");
			Logger.Info("UI","===== CM MSConnectFail!!");    
			Logger.Info("UI","==================================================================");
			
			m_oAttendantConsoleInfoManager.setTryNextCallManagerServer();   //다음 Server로 재 접속.
			
			CMReconnect(true);
			Thread.Sleep(1000);  //Socket 정보 초가화
			InitAfterCMDisconnect();
		}

		#endregion

		#region event from CM Server
		/// <summary>
		/// Handles the CM login reply. Any nonzero ResultId other than 7 ends in detaching the
		/// handler and closing the session, unless it is 18 with a key, which resends the login
		/// with a hashed credential. Results 0 and 7 continue to the success path that loads
		/// terminals.
		/// </summary>
		private void Event_CMLogin(object argument)
		{
			// The direct cast throws on an argument of another type, so only a null argument
			// reaches the check below.
			SELDALIOLogin loginResult = (SELDALIOLogin)argument;

			Logger.Info("UI","===========================================================================================");
			Logger.Info("UI","===== Session Event CM Login");
			Logger.Info("UI","===========================================================================================");
			Logger.Info("UI","**** Event_Login Time:" + System.DateTime.Now.ToString());
			
			if(loginResult == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			bool bAuthencation = false;
			// Each failure code picks a localized message. Codes 5, 12, 14 and 19 also start a
			// reconnect: 5 through the 15-second CM timer, and the others through CMReconnect.
			if(loginResult.ResultId != 0)
			{
				Logger.Info("UI","Login 실패! resultCode["+loginResult.ResultId+"]");

				string szResult = string.Empty;
				switch(loginResult.ResultId)
				{
					case 5:
						szResult = m_oResources.GetString("StringNotExitId", GlobalizationManager.GetCultureInfo());
                        CMReconnectByInvalidUser(true);
						break;
					case 6:
						szResult = m_oResources.GetString("StringInvalidPassword", GlobalizationManager.GetCultureInfo());      
						break;
					case 2:
						szResult = m_oResources.GetString("StringNotExistTerminal", GlobalizationManager.GetCultureInfo());
						break;
					case 11:
						szResult = m_oResources.GetString("StringExistUser", GlobalizationManager.GetCultureInfo());
						break;
					case 12:
						szResult = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo());
                        CMReconnect(true);
						break;
					case 14:
						szResult = m_oResources.GetString("StringNotConnectCallManager", GlobalizationManager.GetCultureInfo());
                        CMReconnect(true);
						break;
					case 19:
						szResult = m_oResources.GetString("StringUnmatchPassword", GlobalizationManager.GetCultureInfo());
                        CMReconnect(true);
						break;
					case 18:
						if(loginResult.AuthencationKey != string.Empty)
						{
							Logger.Info("UI","Login AuthenticationKey[" + loginResult.AuthencationKey + "]");
							bAuthencation = true;
							szResult = m_oResources.GetString("StringAuthenticationPassword", GlobalizationManager.GetCultureInfo());      
						}
						else
						{
							szResult = m_oResources.GetString("StringAuthenticationFail", GlobalizationManager.GetCultureInfo());    
							Trace.WriteLine("Login AuthenticationKey is empty...");
						}
						break;
					// Code 7 leaves the message empty and is then handled as a success further
					// down.
					case 7:
						break;

					default:
						szResult = m_oResources.GetString("StringFailLogin", GlobalizationManager.GetCultureInfo());            
						break;
				}

				// The label is set for every nonzero result, including 7, where it shows an empty
				// string until the success message replaces it.
				SetControlText(m_lbLoginStatus, szResult);

				// Result 18 with a key is a challenge. The credential is the MD5-derived string of
				// password + ":@" + key + "@", so password pw and key K1 give the input pw:@K1@.
				// The retry carries the key and returns without closing the session, so the next
				// login reply drives what happens.
				if(bAuthencation == true)
				{
					String strAuthencation = "";
					String resultAuthencation = "";
					resultAuthencation = m_oAttendantConsoleInfoManager.UserPassword + ":@" + loginResult.AuthencationKey + "@";
					strAuthencation = AuthencationStringByMD5(resultAuthencation);

                    //RemoteEndPoint // Local Info
                    int nBindLocalPort = SSCPCMSession.getBindLocalPort();
                    string sLocalIP = SSCPCMSession.getLocalIp();

                    Version version = new Version(Application.ProductVersion);
                    string szVersion = String.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);

                    SSCPCMProvider.SeldalioReqLogin(
                        m_oAttendantConsoleInfoManager.UserId,
                        strAuthencation,
                        szVersion,
                        sLocalIP,
                        nBindLocalPort,
                        m_oAttendantConsoleInfoManager.UpdateTryCount,
                        loginResult.AuthencationKey, 0);
					return;
				} 
				else
				{
					// For failures other than 7, m_bIsCMLogging is cleared and the handler is
					// detached before CloseSession, so no further CM events from this session
					// reach the form.
					if(loginResult.ResultId != 7)
					{
						m_bIsCMLogging = false;

						SessionCMEventManager.SessionEvent   -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
						SSCPCMSession.CloseSession();
						return;
					}
				}
			}

			//성공 기록.
			m_oAttendantConsoleInfoManager.UpdateTryCount = 0;
			// The reset try count is saved before the device list is processed, so it persists
			// even if a later step throws.
			m_oAttendantConsoleInfoManager.SaveData();
			
			CMStatusChange(true);   // 사용자 Status Lable 활성화.			
			
			
			// Device
			if(loginResult.DeviceList.Count == 0)
			{
				// With no devices, HasTerminal is false and the defaults below become terminal 0
				// and an empty phone number. The reply then ends with a park group request instead
				// of a soft key request.
				Logger.Info("UI","==== 유저에 할당된 Device 없음!");

				m_oAttendantConsoleInfoManager.HasTerminal = false;
			}

			// TerminalManager is reinitialized and filled from this reply, with terminals and
			// their addresses added in DeviceList order.
			TerminalManager.initialize();
			ArrayList deviceList = loginResult.DeviceList;
			if( loginResult.DeviceList.Count > 0)
			{
				m_oAttendantConsoleInfoManager.HasTerminal = true;
			}

			int defaultTerminalId = 0;
			string defaultPhoneNo = string.Empty;
			// The default terminal is the first device's Id unless a device matches the saved
			// DefaultTerminalId. With devices 10 and 20, a saved 20 keeps 20 and a saved 30 gives
			// 10. The default phone number is chosen the same way, from the first address of the
			// first device or any address matching the saved number.
			for(int i = 0; i < loginResult.DeviceList.Count; i++)
			{
				DeviceItem deviceItem = (DeviceItem)deviceList[i];
				Terminal terminal = new Terminal(deviceItem.Id, deviceItem.Name, deviceItem.IP);
				terminal._deviceType = deviceItem.Type;
				terminal._isRunning	= deviceItem.StatusOn;
				Logger.Info("UI", "==== Terminal[" + terminal._id + "] Type [" + terminal._deviceType + "] IP[" + terminal._ip + "] Status[" + terminal._isRunning + "]");

				if(i == 0)
				{
					defaultTerminalId = deviceItem.Id;
				}

				if(m_oAttendantConsoleInfoManager.DefaultTerminalId == deviceItem.Id)
				{
					defaultTerminalId = deviceItem.Id;
				}
	
				for(int j = 0; j < deviceItem.AddressList.Count; j++)
				{
					string strPhoneNo = (string)deviceItem.AddressList[j];
					if(i == 0 && j == 0)
					{
						defaultPhoneNo = strPhoneNo;
					}

					if(m_oAttendantConsoleInfoManager.DefaultPhoneNumber == strPhoneNo)
					{
						defaultPhoneNo = strPhoneNo;
					}
					// Every address of every device is appended to AddressList with Call_Unknown
					// as its starting status, and is also attached to its terminal.
					m_oAttendantConsoleInfoManager.AddressList.Add(
						new AddressInfo(strPhoneNo, UserStatus.Call_Unknown));

					Address address = new Address(strPhoneNo, "");
					terminal.addAddress(address);
				}

				TerminalManager.addTerminal(terminal);
			}

			// The chosen defaults are written back and saved, so a saved default that is not in
			// this reply is replaced by the first device and address.
			m_oAttendantConsoleInfoManager.DefaultTerminalId  = defaultTerminalId;
			m_oAttendantConsoleInfoManager.DefaultPhoneNumber = defaultPhoneNo;
			m_oAttendantConsoleInfoManager.SaveData();

			if(m_oAttendantConsoleInfoManager.HasTerminal == true)
			{
				// The terminal icon changes to image 1 only when the default terminal reports
				// running; otherwise the image is left as it was.
				m_nTerminal = m_oAttendantConsoleInfoManager.DefaultTerminalId;

				Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
				if(terminal == null)
				{
					Logger.Info("UI","==== Terminal[" + m_nTerminal + "] is not exist" );
				}
				else
				{
                    if (terminal._isRunning == true)
					{
						m_pbTerminalStatus.Image = m_imgListTerminalStatus.Images[1];
					}
				}

				// InitTerminalList and LoadTerminalList run only when the user has at least one
				// terminal.
				InitTerminalList();
				LoadTerminalList();
			}

			m_oAttendantConsoleInfoManager.CMLogin = true;
			SetControlText(m_lbLoginStatus, m_oResources.GetString("StringCMSucceedLogin", GlobalizationManager.GetCultureInfo()));

            //Update System Time
            DateTime serverTime = loginResult.ServerTime;

            // The machine clock is set to ServerTime through SetLocalTime, copied field by field
            // from year down to second. Fractions of a second are not copied.
            Win32.SystemTime new_time = new Win32.SystemTime();
            new_time.Year   = (ushort)serverTime.Year;
            new_time.Month  = (ushort)serverTime.Month;
            new_time.Day    = (ushort)serverTime.Day;
            new_time.Hour   = (ushort)serverTime.Hour;
            new_time.Minute = (ushort)serverTime.Minute;
            new_time.Second = (ushort)loginResult.ServerTime.Second;

            Win32.SetLocalTime(ref new_time);

			// The follow-up request depends on devices. With one or more, soft keys are requested
			// with 0; without any, the park group list is requested with 0, 0.
			if(loginResult.DeviceList.Count > 0)
			{
				SSCPCMProvider.SeldalioReqSoftKeySet(0);
			}
			else
			{
				SSCPCMProvider.SeldalioReqParkGroupList(0, 0);
			}
		}
		/// <summary>
		/// Logs the CM logout reply. A null or non-SELDALIOResult argument is skipped, and a
		/// nonzero ResultId is only logged, with no state change.
		/// </summary>
		private void Event_CMLogout(object argument)
		{
			SELDALIOResult logoutResult = argument as SELDALIOResult;

			Logger.Info("UI","===========================================================================================");
			Logger.Info("UI","===== Session Event CM Logout");
			Logger.Info("UI","===========================================================================================");

			if(logoutResult == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			if(logoutResult.ResultId != 0)
			{
				Logger.Info("UI","Logout 실패! resultCode["+logoutResult.ResultId+"]");
			}
		}

		/// <summary>
		/// Clears HasTerminal first, then moves to the next CM server before starting the
		/// reconnect. This is the same sequence as a failed connect.
		/// </summary>
		private void Event_CMDisconnect(object argument)
		{
			Logger.Info("UI","==================================================================");
			Logger.Info("UI","===== CM Disconnect!!");    
			Logger.Info("UI","==================================================================");

			m_oAttendantConsoleInfoManager.HasTerminal = false;

			m_oAttendantConsoleInfoManager.setTryNextCallManagerServer();   //다음 우선순위 Server로 재 접속.

			CMReconnect(true);
			Thread.Sleep(1000);  //Socket 정보 초가화
			InitAfterCMDisconnect();            
		}

		/// <summary>
		/// Applies the reported active states to the stored CM list. If the lowest matched index is
		/// lower than the current one, it drops the session and logs in to that CM.
		/// </summary>
		private void Event_CMStatusUpdate(object argument)
		{
			
			SSCPCMPreference  preference = argument as SSCPCMPreference;
			Logger.Info("UI","===========================================================================================");
			Logger.Info("UI","===== Session Event CMStatusUpdate");
			Logger.Info("UI","===========================================================================================");
			
			if(preference == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return ;
			}

			if(preference.CMList.Count == 0)
			{
				Logger.Info("UI","CMStatusUpdate Preference 정보 없음");
				return ;
			}

			ServerItem server = m_oAttendantConsoleInfoManager.getTryCallManagerServer();
			if(server == null)
			{
				return ;
			}
			
			// 99999 is the start value for the minimum, and an item returning -1 is not counted.
			// Example: current index 2 and items returning 1 and 3 give 1, and 2 > 1 triggers the
			// switch. If every item returns -1 the value stays 99999, so only a current index
			// above that would switch.
			int nHighIndex = 99999;
			for(int i = 0; i < preference.CMList.Count; i++)
			{
				ServerItem CM = (ServerItem)preference.CMList[i];
				Logger.Info("UI","UpdateStatus" + (i+1) +" CM[" + CM.IP + "] Status[" + CM.IsActive + "]");

				int nIndex = m_oAttendantConsoleInfoManager.UpdatePreferenceCallManagerStatus(CM);
				if(nIndex != -1)
				{
					if(nHighIndex > nIndex)
					{
						nHighIndex = nIndex;
					}
					Logger.Info("UI","UpdateStatus CM Index[" + nIndex + "] High Priority CM Index [" + nHighIndex + "]");
				}
			}

			Logger.Info("UI","현재 연결 CM Index[" + m_oAttendantConsoleInfoManager.CurrentCallManagerIndex + "] 상태 변경 CM Index [" + nHighIndex + "]");
			if(m_oAttendantConsoleInfoManager.CurrentCallManagerIndex > nHighIndex)
			{
				// The handler is detached before the close, so events from the old session are not
				// handled. The new index is set after a one-second pause, and CMLoginRequest then
				// logs in with it.
				SessionCMEventManager.SessionEvent   -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
				SSCPCMSession.CloseSession();
				
				Thread.Sleep(1000);  
				m_oAttendantConsoleInfoManager.CurrentCallManagerIndex = nHighIndex;

				Logger.Info("UI","CM Index[" + nHighIndex + "]로 재연결 시도 요청");
				CMLoginRequest();
			}
		}

		/// <summary>
		/// Reconnects when the first CM in the new preference list differs by IP from the server
		/// currently being tried. The list is stored and saved before the session is closed and
		/// CMLoginRequest is called. When the IPs match, nothing is changed or saved.
		/// </summary>
		private void Event_CMPreferenceUpdate(object argument)
		{
			SSCPCMPreference  preference = argument as SSCPCMPreference;
			Logger.Info("UI","===========================================================================================");
			Logger.Info("UI","===== Session Event CMPreferenceUpdate");
			Logger.Info("UI","===========================================================================================");

			if(preference == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return ;
			}

			if(preference.CMList.Count == 0)
			{
				Logger.Info("UI","CM Preference 정보 없음");
				return ;
			}

			ServerItem server = m_oAttendantConsoleInfoManager.getTryCallManagerServer();
			if(server == null)
			{
				return ;
			}
			
			ServerItem CM1 =  (ServerItem)preference.CMList[0] ;
			if(server.IP != CM1.IP)
			{
				Logger.Info("UI","현재 연결 CM[" + server.IP + "] Preference CM1[" + CM1.IP + "] 불일치, CM 1로 다시 접속");

				m_oAttendantConsoleInfoManager.SetPreferenceCallManagerServer(preference.CMList);
				m_oAttendantConsoleInfoManager.SaveData();

				SessionCMEventManager.SessionEvent   -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
				SSCPCMSession.CloseSession();

				Thread.Sleep(1000);  //Socket 정보 초가화
				CMLoginRequest();
			} 
		}

		/// <summary>
		/// Handles a server-initiated CM logout. It shows a message, resets through
		/// InitAfterLogout, sets DialogResult to Ignore, and posts Close with BeginInvoke so the
		/// form closes after this handler returns.
		/// </summary>
		private void Event_CMForceLogout(object argument)
		{
			// This is a direct cast, so a non-null argument of another type throws here instead of
			// reaching the null check.
			SELDALIOResult result = (SELDALIOResult)argument;

			Logger.Info("UI","===========================================================================================");
			Logger.Info("UI","===== Session Event CM ForceLogout");
			Logger.Info("UI","===========================================================================================");

			if(result == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return ;
			}


			Logger.Info("UI","Force Logout! resultCode[" + result.ResultId + "]");
			
			string szResult = string.Empty;
			switch(result.ResultId)
			{
				// Only code 14 also starts CMReconnect. The form is still closed below in every
				// case.
				case 14:
					szResult = m_oResources.GetString("StringNotConnectCallManager", GlobalizationManager.GetCultureInfo());
                    CMReconnect(true);
					break;

				case 13:
					szResult = m_oResources.GetString("StringLoginOtherComputer", GlobalizationManager.GetCultureInfo());      
					break;

				default:
					szResult = m_oResources.GetString("StringDisconnectFromCM", GlobalizationManager.GetCultureInfo());     
					break;
			}
			
			SetControlText(m_lbLoginStatus, szResult);

			InitAfterLogout();

            DialogResult = DialogResult.Ignore;
            this.BeginInvoke(new m_evtFrmClose(Close));
		}

		#endregion
	}
}
