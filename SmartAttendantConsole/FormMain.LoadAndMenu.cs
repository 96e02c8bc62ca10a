/*
 * Handles the main attendant window's start-up, menus, buttons and table events, and turns user
 * actions into requests sent through SSCPCMProvider and SSCPPSProvider. FormMain_Load runs first:
 * it fills the favourites and terminal lists, stores the default terminal id in m_nTerminal,
 * attaches the CM and PS session handlers, starts the keep-alive, clock and draw timers, and sends
 * the first soft-key or park-group request and the address-version request. Most call actions go
 * through one chain of guards before a pickup or redirect goes out by call id: service ready, the
 * m_nTerminal terminal found, its selected Address found, and that address idle or talking as the
 * action needs. The queue and park tables keep their selection in step with
 * m_oQueueCallListManager and m_oParkGroupListManager. Pipe messages come in through the static
 * Scen_MessageDispatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.CallData;
using SmartAttendantConsole.SELDALIO;

using AppModule.InterProcessComm;

namespace SmartAttendantConsole
{
    public partial class FormMain : Form
    {
		#region [UI컨트롤]


        /// <summary>
        /// Starts a conference with the selected search-result users. Each selected user adds only
        /// the first entry of its AddressList, and users with no address are skipped. When nothing
        /// usable is left, a warning is shown instead of a request.
        /// </summary>
        private void m_cmiPublicSearchConference_Click(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                ArrayList alAddress = new ArrayList();

                UserInfo oUserInfo = null;
                Row rowSelected = null;
                AddressInfo addressInfo;
                String strPhoneAddress=string.Empty;

                // Rows whose Tag is null or whose user has an empty AddressList add nothing, so
                // three selected rows may yield fewer than three addresses.
                for (int nIndex = 0; nIndex < this.m_oTableModelSearch.Selections.SelectedItems.Length; nIndex++)
                {
                    rowSelected = this.m_oTableModelSearch.Selections.SelectedItems[nIndex];
                    oUserInfo = (UserInfo)rowSelected.Tag;
                    if (oUserInfo != null && oUserInfo.AddressList.Count > 0)
                    {
                        addressInfo = (AddressInfo)oUserInfo.AddressList[0];
                        alAddress.Add(addressInfo.Address);
                    }
                }

                if (alAddress.Count > 0)
                {
                    if (m_oAttendantConsoleInfoManager.ConferenceAccessCode.Length > 0)
                    {
                        // The access code goes in front of the participants, so the list sent is
                        // [code, addr1, addr2, ...]. For example, code 7000 and users at 201 and
                        // 305 send [7000, 201, 305] together with the default terminal, user id
                        // and phone number.
                        alAddress.Insert(0, m_oAttendantConsoleInfoManager.ConferenceAccessCode);
                        SmartAttendantConsole.SELDALIO.SSCPCMProvider.SeldalioReqConferenceStart(m_oAttendantConsoleInfoManager.DefaultTerminalId, m_oAttendantConsoleInfoManager.UserId, m_oAttendantConsoleInfoManager.DefaultPhoneNumber, alAddress, 0);
                    }
                    else
                    {
                        // Without an access code no request is sent. The user is warned and the
                        // configuration dialog opens on the Call tab.
                        DialogResult retResult = MessageBox.Show("Conference access code is not configured. Please configure the conference access code.", "Conference Access Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        FormConfiguration fmConfiguration = new FormConfiguration(m_oAttendantConsoleInfoManager);
                        fmConfiguration.SelectTab(ConfigTabTypes.Call);
                        DialogResult dResult = fmConfiguration.ShowDialog(this);
                        // A Yes result from the configuration dialog exits the whole application
                        // here, while the Configuration button instead closes only this form with
                        // Abort.
                        if (dResult == DialogResult.Yes) // 언어설정이 바뀌었다. 
                        {
                            Application.Exit();
                        }
                    }
                }
                else
                {
                    // 회의 호 요청을 하고 싶은데 아무도 선택이 안되어 있다는 Message를 보여줌.
                    MessageBox.Show(this, "selected participants don't have phone address", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion

        private void m_lvSearchList_Resize(object sender, EventArgs e)
        {
        }

		#region IAgentDeviceConnection 멤버
        /// <summary>
        /// Static entry point for pipe messages. The text is split on '%', field 0 is matched
        /// against the AgentMsgType names, and the work is forwarded to the MainFormRef instance.
        /// </summary>
        public static void Scen_MessageDispatch(string arg)
        {
            // For AgentStart the fields are used as option = args[2], target = args[5], time =
            // args[3] and retry = args[4]. For example, "AgentStart%x%opt%30%5%1234" calls
            // Scen_Start("opt", "1234", 30, 5). Fewer than six fields, or non-numeric text in
            // fields 3 or 4, throws out of this method.
            String[] args = arg.Split('%');

            Logger.Info("UI", "■■■■■■■■■■■ PIPE Receive Msg [" + args[0] + "] Arg [" + arg + "]");

            // The three checks are separate ifs, but args[0] can equal only one message-type name,
            // so at most one handler runs per message.
            if (args[0] == Convert.ToString(AgentMsgType.AgentStart))
                MainFormRef.Scen_Start(args[2],args[5],Convert.ToInt32(args[3]),Convert.ToInt32(args[4]));

            if (args[0] == Convert.ToString(AgentMsgType.AgentEnd)) MainFormRef.Scen_Exit();
            if (args[0] == Convert.ToString(AgentMsgType.AgentStop)) MainFormRef.Scen_Stop();

        }

		/// <summary>
		/// Returns at once when called off the UI thread. On the UI thread it also has no effect.
		/// </summary>
		public void Scen_Start_Event() {
            if (this.InvokeRequired) {
                return;
            }
		}

        public void Scen_Start(String option, String target, int time, int retry_time)
        {
        }

		public void Scen_Stop() {
		}

        /// <summary>
        /// Application.Exit closes the open forms, so FormMain_FormClosed runs its cleanup as part
        /// of the exit.
        /// </summary>
        public void Scen_Exit() {
            Application.Exit();
        }

        public void Scen_UpdateStatus(string status)
        {
        }

        public void Scen_Result(bool result)
        {

        }

        public void Scen_StartWaitTimer(int state)
        {

        }

		#endregion

        private void m_oScenarioTimer_Tick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Start-up order matters here. The lists and timers are prepared before the server
        /// requests go out, and each session handler is attached before the requests on that
        /// session are sent, so events raised after those requests reach CMSessionEvent and
        /// PSSessionEvent.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            this.m_oTrayIcon.Visible = true;

            #region [서버 Status 초기화]
            PSStatusChange(true);
            CMStatusChange(true);

            // The login session is marked incomplete until the session events report otherwise.
            m_bIsLoginSessionComplete = false;

            // Setting index 0 raises m_cbQueueCallType_SelectedIndexChanged when the index
            // actually changes, and that handler rebuilds the queue table for the chosen view.
            this.m_cbQueueCallType.SelectedIndex = 0;
            #endregion

            #region [Favorites 생성]
            // Favourites are read from local storage, then composed into table rows with icons
            // from m_ImgListPhoneType. A null result adds no rows.
            m_oFavoriteListManager.LoadFavoriteListFromLocal();
            ArrayList alComposedFavoriteList = m_oFavoriteListManager.GetComposedFavoriteList(m_ImgListPhoneType);
            if (alComposedFavoriteList != null)
            {
                for (int i = 0; i < alComposedFavoriteList.Count; i++)
                {
                    AddTableRow(m_oTableModelFavorite, (Row)alComposedFavoriteList[i]);
                }
            }
            #endregion

            #region [PARK&FAVORITES View설정]
            if (m_oAttendantConsoleInfoManager.IsShowPark)
                ShowParkList(true);
            else
                ShowParkList(false);

            if (m_oAttendantConsoleInfoManager.IsShowFavorite)
                ShowFavoriteList(true);
            else
                ShowFavoriteList(false);
            #endregion



            #region [화면에 시간을 보여주는 타이머]

            this.m_timerClock.Enabled = true;
            #endregion

            #region [Terminal List & Status]

            // m_nTerminal is the terminal every later call action looks up, so it must be set
            // before any of those handlers can run.
            m_nTerminal = m_oAttendantConsoleInfoManager.DefaultTerminalId;

            Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);

            // A missing terminal is only logged, and loading continues. The status image changes
            // to index 1 only when the terminal exists and is running.
            if (terminal == null)
            {
                Logger.Info("UI", "==== Terminal[" + m_nTerminal + "] is not exist");
            }
            else if (terminal._isRunning)
                m_pbTerminalStatus.Image = this.m_imgListTerminalStatus.Images[1];



            InitTerminalList();
            LoadTerminalList();
            #endregion

            #region [CM/PS 접속]
            SessionCMEventManager.SessionEvent += new SessionCMEventManager._sessionEvent(this.CMSessionEvent);
            // The CM login has completed: KeepAlive goes out at the period it computed.
            KeepAliveTimerEnable(m_oAttendantConsoleInfoManager.KeepAliveTime, true);
            // A console with a terminal asks for its soft-key set. A console without one asks
            // directly for the park group list.
            if (m_oAttendantConsoleInfoManager.HasTerminal)
            {
                // Call 장치가 있으면 Softkey를 요청함.
                SELDALIO.SSCPCMProvider.SeldalioReqSoftKeySet(0);
            }
            else
            {
                SSCPCMProvider.SeldalioReqParkGroupList(0, 0);
            }

            SessionPSEventManager.SessionEvent += new SessionPSEventManager._sessionEvent(this.PSSessionEvent);
            // Data Controller에 의해서 코드의 데이터를 업데이트 해야 한다.
            // 처음 시작할 경우 intraPublicVersion, externalPublicVersion, localAddressList = null or empty값을 가지고 
            // 서버의 데이터를 업데이트 한다.
            SSCPPSProvider.SeldalioReqAddressVersion(Data.ListTypes.AllAddressBook, m_oAttendantConsoleInfoManager.IntraPublicVersion.ToString(), m_oAttendantConsoleInfoManager.ExternalPublicVersion.ToString(), 0);

            // The login status label shows the localized loading text until the address book
            // responses arrive.
            SetControlText(this.m_lbLoginStatus, m_oResources.GetString("StringLoadingIntraPublicContact", GlobalizationManager.GetCultureInfo()));
            #endregion

            // The draw timer is started last, ticking every 100 ms.
            m_oTimerDraw.Interval = 100;
            m_oTimerDraw.Enabled = true;
        }

        private void m_timerCMReconnect_Tick(object sender, EventArgs e)
        {
            // Disabling first makes this a one-shot timer: each time it is enabled it fires once
            // and triggers a single CMLoginRequest.
            m_timerCMReconnect.Enabled = false;
            Logger.Info("UI", "=====================================================================");
            Logger.Info("UI", "============================== CM Reconnecting...");
            Logger.Info("UI", "=====================================================================");
            CMLoginRequest();
        }

        private void m_timerPSReconnect_Tick(object sender, EventArgs e)
        {
            // Same one-shot pattern as the CM reconnect timer, but for the PS login.
            m_timerPSReconnect.Enabled = false;
            Logger.Info("UI", "=====================================================================");
            Logger.Info("UI", "============================== PS Reconnecting...");
            Logger.Info("UI", "=====================================================================");
            PSLoginRequest();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hiding the tray icon on close stops it lingering in the notification area. The
            // monitoring board is hidden only if it was ever created, and InitAfterLogout then
            // resets the session state.
            m_oTrayIcon.Visible = false;
            if (m_oMonitoringFrm != null) HideMonitoringBoard();
            InitAfterLogout();
        }

        #region Menu
        private void m_btnPhoneBook_Click(object sender, EventArgs e)
        {
            ShowPhoneBook();
        }

        private void m_btnMonitoring_Click(object sender, System.EventArgs e)
        {
            ShowMonitoringBoard();
        }

        private void m_miConference_Click(object sender, EventArgs e)
        {
            // 회의실 목록 요청. 응답(ConferenceListInfo)이 오면 ConferenceFrm이 뜬다.
            SSCPCMProvider.SeldalioReqConferenceListInfo(0);
        }

        private void m_miView_Popup(object sender, EventArgs e)
        {
            // The check mark is refreshed from the stored setting each time the View menu opens,
            // because the click handler changes only the setting and not the check mark.
            m_miAlwaysTop.Checked = m_oAttendantConsoleInfoManager.AlwaysTop;
        }

        private void m_miAlwaysTop_Click(object sender, EventArgs e)
        {
            // Flips the stored always-on-top flag and saves it straight away, so the choice
            // persists.
            m_oAttendantConsoleInfoManager.AlwaysTop = !m_oAttendantConsoleInfoManager.AlwaysTop;
            m_oAttendantConsoleInfoManager.SaveData();
        }

        private void m_miAbout_Click(object sender, EventArgs e)
        {
            FormAbout oAboutFrm = new FormAbout();
            oAboutFrm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            oAboutFrm.Dispose();
        }

        private void FormMain_Move(object sender, System.EventArgs e)
        {
        }

        private void FormMain_SizeChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        private void m_tbSearch_TextChanged(object sender, EventArgs e)
        {
            // Turning the search timer off and back on restarts its 500 ms wait on every change.
            // Typing "kim" quickly therefore leads to one tick after the last key instead of
            // three.
            SearchTimerEnable(500, false);
            SearchTimerEnable(500, true);
        }

        private void m_btnConfiguration_Click(object sender, EventArgs e)
        {

            // Opens the configuration dialog on the General tab, owned by this form.
            FormConfiguration configurationForm = new FormConfiguration(m_oAttendantConsoleInfoManager);
            configurationForm.Owner = this;
            configurationForm.SelectTab(ConfigTabTypes.General);
            configurationForm.ShowDialog();
            // A Yes result closes the main form with DialogResult.Abort rather than exiting the
            // application.
            if (configurationForm.DialogResult == DialogResult.Yes) // 언어설정이 바뀌었다. 
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
        }

        private void m_btnServiceReady_Click(object sender, EventArgs e)
        {
            // Toggles readiness: the new state is sent to the server, then ChangeServiceReady
            // updates the local display to match.
            if (m_oAttendantConsoleInfoManager.IsAttendantServiceReady)
            {
                SELDALIO.SSCPCMProvider.SeldalioNotifyServiceReady(false);
                ChangeServiceReady(false);
            }
            else
            {
                SELDALIO.SSCPCMProvider.SeldalioNotifyServiceReady(true);
                ChangeServiceReady(true);
            }
        }

        private void m_btnEmergency_Click(object sender, EventArgs e)
        {

        }

        private void m_btnNight_Click(object sender, EventArgs e)
        {


        }

        private void m_btnLayoutHorizontal_Click(object sender, EventArgs e)
        {
            ChangeLayout(FormLayout.Horizontal);
        }

        private void m_btnLayoutVertical_Click(object sender, EventArgs e)
        {
            ChangeLayout(FormLayout.Vertical);
        }


        /// <summary>
        /// Rebuilds the queue table from m_oQueueCallListManager for the chosen view. The index is
        /// compared with the QueueViewType values, and any other index, including -1, falls through
        /// to External. The table is cleared before the rows are re-added, so rows never appear
        /// twice.
        /// </summary>
        private void m_cbQueueCallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_cbQueueCallType.SelectedIndex == (int)QueueViewType.All)
            {
                ArrayList alQueueCallListView = m_oQueueCallListManager.GetQueueCallListByCallType(QueueViewType.All);
                ClearQueueCallList();
                for (int i = 0; i < alQueueCallListView.Count; i++)
                {
                    AddTableRow(m_oTableModelQueue, (Row)alQueueCallListView[i]);
                }
            }
            else if (this.m_cbQueueCallType.SelectedIndex == (int)QueueViewType.Internal)
            {
                ArrayList alQueueCallListView = m_oQueueCallListManager.GetQueueCallListByCallType(QueueViewType.Internal);
                ClearQueueCallList();
                for (int i = 0; i < alQueueCallListView.Count; i++)
                {
                    AddTableRow(m_oTableModelQueue, (Row)alQueueCallListView[i]);
                }
            }
            else
            {
                ArrayList alQueueCallListView = m_oQueueCallListManager.GetQueueCallListByCallType(QueueViewType.External);
                ClearQueueCallList();
                for (int i = 0; i < alQueueCallListView.Count; i++)
                {
                    AddTableRow(m_oTableModelQueue, (Row)alQueueCallListView[i]);
                }
            }
        }

        /// <summary>
        /// Picks up a queued call on the attendant's default phone. It goes ahead only when service
        /// is ready, the terminal and its selected address exist, and that address has no calls.
        /// </summary>
        private void m_btnAnswer_Click(object sender, EventArgs e)
        {//pickup action,call-id

            if (m_oAttendantConsoleInfoManager.IsAttendantServiceReady)
            {
                
                Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                if (terminal == null)
                {
                    Logger.Warn("UI", "Terminal 정보 없음!");
                    return;
                }

                Address address = terminal.getAddressByAddress(terminal._selectedAddress);
                if (address == null)
                {
                    Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] 정보 없음!");
                    return;
                }

                // Any existing call on the selected address blocks the pickup, so the attendant is
                // never given a second call while one is active.
                if (address.getCallCount() > 0)
                {
                    Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] is Talking, Skip Call Pickup!");
                    return;
                }

                if (this.m_oTableModelQueue.Rows.Count > 0)
                {
                    // A selected queue row is answered first. When nothing is selected, the
                    // longest-waiting call from the manager is picked up instead, and a null
                    // result sends nothing.
                    if (m_oTableModelQueue.Selections.SelectedItems.Length > 0)
                    {
                        Row rowSelectedItem = m_oTableModelQueue.Selections.SelectedItems[0];
                        QueueCallItem oSelectQueueCall = (QueueCallItem)rowSelectedItem.Tag;
                        if (oSelectQueueCall != null)
                        {
                            // The pickup is addressed by call id to the default phone number and
                            // terminal id, with the remaining arguments passed as "0" and zeros.
                            SSCPCMProvider.SeldalioReqAction(ActionDescript.PickupAct, oSelectQueueCall.CallId, "",
                                                           m_oAttendantConsoleInfoManager.DefaultPhoneNumber, "0", m_oAttendantConsoleInfoManager.DefaultTerminalId, 0, 0);
                        }
                    }
                    else
                    {
                        QueueCallItem longWaitCall = m_oQueueCallListManager.GetLonggestWaitCall();
                        if (longWaitCall != null)
                        {
                            SSCPCMProvider.SeldalioReqAction(ActionDescript.PickupAct, longWaitCall.CallId, "",
                                                           m_oAttendantConsoleInfoManager.DefaultPhoneNumber, "0", m_oAttendantConsoleInfoManager.DefaultTerminalId, 0, 0);
                        }
                    }
                }
                else
                {
                    Logger.Warn("UI", "Attendant Queue Call is not exist. Skip Request...");
                }
            }
            else
            {
                Logger.Warn("UI", "Attendant Service is not ready. Skip Request...");
            }
        }

        private void m_btnSearchClear_Click(object sender, EventArgs e)
        {
            // Clears only the four search-criteria boxes. Rows already in the search table stay.
            m_tbFirstName.Text = "";
            m_tbLastName.Text = "";
            m_tbPhoneNumber.Text = "";
            m_tbDepartment.Text = "";
        }

        /// <summary>
        /// Redirects the attendant's current talking call to a user from the search results. With
        /// no target, it opens FormTransfer for the same call instead.
        /// </summary>
        private void m_btnSearchTransfer_Click(object sender, EventArgs e)
        {
            Logger.Info("UI", "Request Call Transfer to Search Result");
            Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
            if (terminal == null)
            {
                Logger.Warn("UI", "Terminal 정보 없음!");
                return;
            }

            Address address = terminal.getAddressByAddress(terminal._selectedAddress);
            if (address == null)
            {
                Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] 정보 없음!");
                return;
            }

            // -1 marks "no talking call found" until the loop below finds one.
            int nCalledId = -1;

            if (address.getCallCount() == 0)
            {
                Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] Call 없음!");
                return;
            }

            // Takes the first call, in index order, that is connected or connected in a
            // conference. Held or ringing calls are not transferred.
            for (int nIndex = 0; nIndex < address.getCallCount(); nIndex++)
            {
                Call callItem = address.getCallByIndex(nIndex);
                if (callItem._callState == CallState.ConnectedState || callItem._callState == CallState.ConnectedWithConferenceState)
                {
                    nCalledId = callItem._callId;
                    break;
                }
            }

            if (nCalledId == -1)
            {
                Logger.Warn("UI", "Talk Call is not exist at Address[" + terminal._selectedAddress + "]");
                MessageBox.Show("Talk Call is not exist", "Transfer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // When the search returned exactly one row, that row is the target even if it is not
            // selected. Otherwise the first selected row is used.
            if (m_oTableModelSearch.Rows.Count == 1)
            {
                Row row = this.m_oTableModelSearch.Rows[0];

                if (row == null)
                {
                    return;
                }

                UserInfo oUserInfo = (UserInfo)row.Tag;
                if (oUserInfo == null)
                {
                    return;
                }


                if (oUserInfo.AddressList.Count > 0)
                {
                    AddressInfo addressInfo = (AddressInfo)oUserInfo.AddressList[0];
					// The redirect sends the call id to the user's first address, with terminal id
					// -1 in place of the attendant's terminal.
					SSCPCMProvider.SeldalioReqAction(ActionDescript.RedirectAct, nCalledId, "", addressInfo.Address, "0", -1, 0, 0);
                }
            }
            else if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                Row row = this.m_oTableModelSearch.Selections.SelectedItems[0];

                if (row == null)
                {
                    return;
                }

                UserInfo oUserInfo = (UserInfo)row.Tag;
                if (oUserInfo == null)
                {
                    return;
                }

                if (oUserInfo.AddressList.Count > 0)
                {
                    AddressInfo addressInfo = (AddressInfo)oUserInfo.AddressList[0];
					SSCPCMProvider.SeldalioReqAction(ActionDescript.RedirectAct, nCalledId, "", addressInfo.Address, "0", -1, 0, 0);
                }

                m_oTableModelSearch.Selections.Clear();
            }
            else
            {
                Logger.Warn("UI", "Search Result user is not select. Please select search user.");
                // With no result chosen, the transfer dialog takes over for the same call id.
                FormTransfer fmTransfer = new FormTransfer(nCalledId);
                fmTransfer.Owner = this;
                fmTransfer.ShowDialog();
            }
            m_oTableModelSearch.Selections.Clear();
        }


        private void m_oTableQueue_CellMouseEnter(object sender, CellMouseEventArgs e)
        {
            // Builds the hover text for a queue row. For example, last name Kim, first name Minsu,
            // address 201, an External call and 12 seconds of waiting give "Kim
            // Minsu(201)-External/12 Sec".
            QueueCallItem queueCallItem = this.m_oTableModelQueue.Rows[e.Row].Tag as QueueCallItem;
            if (queueCallItem != null)
            {
                string strTooltip = string.Empty;

                // Under the ko-KR culture the last and first names are joined without a space, as
                // in "KimMinsu(201)".
                if (GlobalizationManager.GetCultureInfo().Name == "ko-KR")
                {
                    strTooltip = queueCallItem.LastName + queueCallItem.FirstName + "(" + queueCallItem.Address + ")";
                }
                else
                {
                    strTooltip = queueCallItem.LastName + " " + queueCallItem.FirstName + "(" + queueCallItem.Address + ")";
                }

                strTooltip += "-";

                #region [통화 구분]
                // Every branch appends the CallType enum name, so the tooltip shows "External",
                // "Internal" or another type name as written in the enum.
                switch (queueCallItem.CallType)
                {
					case QueueCallType.External:
						strTooltip += queueCallItem.CallType;
						break;
					case QueueCallType.Internal:
                        strTooltip += queueCallItem.CallType;
						break;
					default:
						strTooltip += queueCallItem.CallType;
						break;
                }
                #endregion

                strTooltip += "/";
                #region [대기 시간]
                strTooltip += queueCallItem.WaitElapseTime.ToString() + " Sec";
                #endregion

                m_oToolTip.SetToolTip(m_oTableQueue, strTooltip);
            }
            else
            {
                m_oToolTip.SetToolTip(m_oTableSearch, "");
            }
        }

        private void m_oTableQueue_SizeChanged(object sender, EventArgs e)
        {
            // The name column takes whatever width the type and progress columns leave. For
            // example, a table 300 wide with columns of 60 and 80 gives a name column of 160.
            this.m_tcQueueName.Width = m_oTableQueue.Width - (this.m_tcQueueType.Width + this.m_tcQueueProgress.Width);
            // Centres the Answer button horizontally, taking its width as 65. A panel 265 wide
            // places it at x = 100, with its vertical position unchanged.
            this.m_btnAnswer.Location = new Point((m_pnlQueueBottomCenter.Width - 65) / 2, m_btnAnswer.Location.Y);
        }

        private void m_oTableParkGroup_SizeChanged(object sender, EventArgs e)
        {
            this.m_tcParkGroupName.Width = m_oTableParkGroup.Width - m_tcParkGroupCount.Width - 4; // Column Border Size와 Padding이 있기 때문에 -4를 해줌.
        }


        private void m_oTableParkCall_SizeChanged(object sender, EventArgs e)
        {
            // As with the park group table, the name column fills the remaining width less 4. For
            // example, width 250 with number 60 and time 70 gives 116.
            this.m_tcParkCallName.Width = m_oTableParkCall.Width - (this.m_tcParkCallNumber.Width + this.m_tcParkCallTime.Width) - 4;
        }

        private void m_oTimerCallStatus_Tick(object sender, EventArgs e)
        {
            // Each tick redraws the queue and park group status, which is how the waiting times
            // shown keep advancing.
            m_oQueueCallListManager.DisplayQueueAllCallStatus();
            m_oParkGroupListManager.DisplayGroupStatus();
        }

        /// <summary>
        /// Double-clicking picks up that row's call directly, whatever the current selection. It
        /// uses the same guards as the Answer button.
        /// </summary>
        private void m_oTableQueue_CellDoubleClick(object sender, CellMouseEventArgs e)
        {
            if (m_oAttendantConsoleInfoManager.IsAttendantServiceReady)
            {
                Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                if (terminal == null)
                {
                    Logger.Warn("UI", "Terminal 정보 없음!");
                    return;
                }

                Address address = terminal.getAddressByAddress(terminal._selectedAddress);
                if (address == null)
                {
                    Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] 정보 없음!");
                    return;
                }

                if (address.getCallCount() > 0)
                {
                    Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] is Talking, Skip Call Pickup!");
                    return;
                }

                QueueCallItem queueCallItem = this.m_oTableModelQueue.Rows[e.Row].Tag as QueueCallItem;
                if (queueCallItem != null)
                {
                    SmartAttendantConsole.SELDALIO.SSCPCMProvider.SeldalioReqAction(ActionDescript.PickupAct, queueCallItem.CallId, "",
                                       m_oAttendantConsoleInfoManager.DefaultPhoneNumber, "0", m_oAttendantConsoleInfoManager.DefaultTerminalId, 0, 0);
                }
            }
            else
            {
                Logger.Warn("UI", "Attendant Service is not ready. Skip Request...");
            }
        }

        private void m_oTableQueue_CellMouseDown(object sender, CellMouseEventArgs e)
        {
            if (m_oAttendantConsoleInfoManager.IsAttendantServiceReady)
            {
                // Reports the clicked queue item to the manager as selected. The row Tag is read
                // with as, so a row holding another type passes null.
                QueueCallItem queueCallItem = this.m_oTableModelQueue.Rows[e.Row].Tag as QueueCallItem;
                m_oQueueCallListManager.SelectQueueCall(queueCallItem, true);
            }
            else
            {
                Logger.Warn("UI", "Attendant Service is not ready. Skip Request...");
            }
        }

        private void m_oTableQueue_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // When the selection becomes empty, the manager's selection is cleared with null. This
            // pairs with the CellMouseDown handler that sets it.
            if (e.NewSelectedIndicies.Length == 0)
            {
                m_oQueueCallListManager.SelectQueueCall(null, false);
            }
        }

        /// <summary>
        /// Picks up a parked call on the attendant's default phone, under the same service,
        /// terminal and idle-address guards as a queue pickup.
        /// </summary>
        private void m_oTableParkCall_CellDoubleClick(object sender, CellMouseEventArgs e)
        {
            if (m_oAttendantConsoleInfoManager.IsAttendantServiceReady)
            {
                Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                if (terminal == null)
                {
                    Logger.Warn("UI", "Terminal 정보 없음!");
                    return;
                }

                Address address = terminal.getAddressByAddress(terminal._selectedAddress);
                if (address == null)
                {
                    Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] 정보 없음!");
                    return;
                }

                if (address.getCallCount() > 0)
                {
                    Logger.Warn("UI", "Address[" + terminal._selectedAddress + "] is Talking, Skip Call Pickup!");
                    return;
                }

                ParkCallItem parkCallItem = m_oTableModelParkCall.Rows[e.Row].Tag as ParkCallItem;
                if (parkCallItem != null)
                {
                    SSCPCMProvider.SeldalioReqAction(ActionDescript.PickupAct, parkCallItem.CallId, "",
                                       m_oAttendantConsoleInfoManager.DefaultPhoneNumber, "0", m_oAttendantConsoleInfoManager.DefaultTerminalId, 0, 0);
                }
            }
            else
            {
                Logger.Warn("UI", "Attendant Service is not ready. Skip Request...");
            }
        }

        private void m_oTableParkCall_CellMouseDown(object sender, CellMouseEventArgs e)
        {
            if (m_oAttendantConsoleInfoManager.IsAttendantServiceReady)
            {
                ParkCallItem parkCallItem = m_oTableModelParkCall.Rows[e.Row].Tag as ParkCallItem;
                // The park group manager tracks the selection by call id rather than by item.
                m_oParkGroupListManager.SelectParkGroupCall(parkCallItem.CallId, true);
            }
            else
            {
                Logger.Warn("UI", "Attendant Service is not ready. Skip Request...");
            }
        }

        private void m_oTableParkCall_CellMouseEnter(object sender, CellMouseEventArgs e)
        {
        }

        private void m_oTableParkCall_SelectionChanged(object sender, SelectionEventArgs e)
        {
            if (e.NewSelectedIndicies.Length == 0)
            {
                // -1 with false clears the park call selection once no rows remain selected.
                m_oParkGroupListManager.SelectParkGroupCall(-1, false);
            }
        }

        private void m_tvCallList_DragOver(object sender, DragEventArgs e)
        {
            // Accepts every drag as a copy, wherever the pointer is.
            e.Effect = DragDropEffects.Copy;
        }

        private void m_oTableSearch_DragOver(object sender, DragEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            point = this.m_oTableSearch.PointToClient(point);

            e.Effect = DragDropEffects.Copy;
        }

        private void m_oTableSearch_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates arrive in screen space and are converted to table coordinates
            // before the row lookup. RowIndexAt returns -1 outside the rows, and then nothing is
            // done.
            Point p = new Point(e.X, e.Y);
            p = m_oTableSearch.PointToClient(p);
            int nRowIndex = m_oTableSearch.RowIndexAt(p);
            if (nRowIndex != -1)
            {
                Row row = this.m_oTableModelSearch.Rows[nRowIndex];

                if (row == null)
                {
                    return;
                }

                UserInfo oUserInfo = (UserInfo)row.Tag;
                if (oUserInfo == null)
                {
                    return;
                }

                // 실질적으로 SelectedItem에 추가하는 것이 아니고 Data를 추가한다.
                ArrayList dropData = (ArrayList)e.Data.GetData(typeof(ArrayList));

                if (oUserInfo.AddressList.Count > 0)
                {
                    // The first element of the dropped ArrayList is taken as the dragged call.
                    // That call is redirected to the first address of the user in the target row,
                    // with terminal id -1.
                    CallNodeDragDropData dragDropData = (CallNodeDragDropData)dropData[0];

                    AddressInfo addressInfo = (AddressInfo)oUserInfo.AddressList[0];
                    SSCPCMProvider.SeldalioReqAction(ActionDescript.RedirectAct, dragDropData.CallId, "", addressInfo.Address, "0", -1, 0, 0);
                }
            }
        }

        /// <summary>
        /// Sorting moves rows, so the alternating row colours are applied again by position. Rows
        /// 0, 2, 4 get the even colouring (true) and rows 1, 3, 5 the odd (false).
        /// </summary>
        private void m_oTableSearch_EndSort(object sender, ColumnEventArgs e)
        {
            if (this.m_oTableModelSearch.Rows.Count > 0)
            {
                UserInfo oUserInfo = null;
                for (int nIndex = 0; nIndex < this.m_oTableModelSearch.Rows.Count; nIndex++)
                {
                    Row row = this.m_oTableModelSearch.Rows[nIndex];
                    oUserInfo = (UserInfo)row.Tag;

                    if (nIndex % 2 == 0)
                        ChangeCellColorSearchTableRow(oUserInfo, this.m_oTableModelSearch, true);
                    else
                        ChangeCellColorSearchTableRow(oUserInfo, this.m_oTableModelSearch, false);
                }
            }
        }
    }
}
