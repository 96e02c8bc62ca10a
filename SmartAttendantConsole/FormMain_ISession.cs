/*
 * Turns session events from the SELDALIO layer into updates of the console's shared state and
 * screen. Each handler casts its object argument to one event type. It then updates the soft-key
 * tables in SoftKeyManager and SoftKeyDescrtptionList, the terminals, addresses and calls held by
 * TerminalManager, or the queue and park rows in the XPTable models. Call handlers find the
 * terminal, then the address by number or by call id, then the call, and write each change back up
 * that chain before redrawing with DisplayCallStatus. A successful soft-key set response clears
 * the soft-key tables and requests descriptions, and the description handler requests the park
 * group list, so those three steps run in that order.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using XPTable.Models;
using SmartAttendantConsole.CallData;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Util;

namespace SmartAttendantConsole
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Rebuilds the soft-key model from a SoftKeySet event. Each TerminalSoftkeyGroups entry
        /// becomes a SoftKeyTerminal keyed by its DeviceType. Each of its groups becomes a
        /// CallData.SoftKeyGroup, and each item becomes a SoftKey. Soft-key descriptions are not
        /// filled here; Event_SoftKeyDescription stores them separately in SoftKeyDescrtptionList.
        /// </summary>
        void Event_SoftKeySet(object argument)
		{
            // 인자값으로 결과 통지
            SELDALIOSoftKeySet seldalioSoftKeySet = (SELDALIOSoftKeySet)argument;
          
            Logger.Info("UI", "===========================================================================================");
			Logger.Info("UI", "===== Session Event SoftKeySet");
			Logger.Info("UI", "===========================================================================================");
			Logger.Info("UI", "**** Event_SoftKeySet Time:" + DateTime.Now.ToString());
            if (seldalioSoftKeySet == null)
			{
				Logger.Warn("UI", "Argument is null!. Skip event");
				return;
			}

			// A nonzero ResultId returns before any table is touched and before the description
			// request at the end. A failed set therefore leaves the previous soft-key data in
			// place and does not start the follow-up requests.
			if (seldalioSoftKeySet.ResultId != 0)
			{
				Logger.Info("UI", "SoftKeySet 실패! resultCode[" + seldalioSoftKeySet.ResultId + "]");
				return;
			}
			else
			{
				// SoftKeyManager is cleared only when MessageId is above zero, which the log text
				// calls a response message. An event with MessageId 0 appends its terminals to
				// whatever is already registered. For example, a response with MessageId 5 starts
				// from an empty manager, while a following event with MessageId 0 adds to it.
				if (seldalioSoftKeySet.MessageId > 0)
				{
					Logger.Debug("UI", "Event_SoftKeySet Response 메시지. SoftKeyManager 초기화 수행.");
					SoftKeyManager.initialize();
				}

                // The three counters are declared once and reused by the nested loops; each for
                // statement resets its own counter to 0 before use.
                int i = 0;
				int j = 0;
				int k = 0;
                for (i = 0; i < seldalioSoftKeySet.TerminalSoftkeyGroupsList.Count; i++)
				{
                    // The lists are non-generic, so each element is cast on the way out; an
                    // element of another type would throw here and abort the rest of the rebuild.
                    TerminalSoftkeyGroups terminalSoftkeyGroup = (TerminalSoftkeyGroups)seldalioSoftKeySet.TerminalSoftkeyGroupsList[i];
					SoftKeyTerminal terminal = new SoftKeyTerminal((int)terminalSoftkeyGroup.DeviceType);

					Logger.Debug("UI", "================================================================================");
					Logger.Debug("UI", "======================== Terminal SoftKey Group[" + terminalSoftkeyGroup.DeviceType + "]====================================");
					Logger.Debug("UI", "================================================================================");
					for (j = 0; j < terminalSoftkeyGroup.SoftKeyGroupList.Count; j++)
					{
						// Both Data and CallData declare a SoftKeyGroup and both namespaces are
						// imported, so each use is qualified. The Data type is the incoming event
						// item and the CallData type is the stored model.
						Data.SoftKeyGroup softKeyGroups = (Data.SoftKeyGroup)terminalSoftkeyGroup.SoftKeyGroupList[j];
						CallData.SoftKeyGroup rGroup = new CallData.SoftKeyGroup(softKeyGroups.GroupId);

						Logger.Debug("UI", "================================================================================");
						Logger.Debug("UI", "======================== SoftKey Group[" + softKeyGroups.GroupId + "]====================================");
						Logger.Debug("UI", "================================================================================");
						for (k = 0; k < softKeyGroups.SoftKeyList.Count; k++)
						{
							SoftKeyItem softKeyItem = (SoftKeyItem)softKeyGroups.SoftKeyList[k];
							// FunctionName is passed as both the second and the third constructor
							// argument. Compare Event_SoftKeyDescription, which passes an empty
							// string second and the description third.
							SoftKey softKey = new SoftKey(softKeyItem.KeyId, softKeyItem.FunctionName, softKeyItem.FunctionName);
							rGroup.addSoftKey(softKey);

							Logger.Debug("UI", "========== SoftKey[" + softKeyItem.KeyId + "] Name[" + softKeyItem.FunctionName + "]");
						}
						Logger.Debug("UI", "================================================================================");
						// A group is attached to its terminal only after all of its keys have been
						// added.
						terminal.addSoftKeyGroup(rGroup);
					}
					// The terminal is registered only after all its groups are built. The soft
					// keys are redrawn once per terminal, because DisplaySoftKey sits inside the
					// outer loop: an event with three terminal groups redraws three times.
					SoftKeyManager.addSoftKeyTerminal(terminal);
                    this.DisplaySoftKey();
				}
			}

			//SoftKeySet 완료 시 곧바로 전송
			if (seldalioSoftKeySet.MessageId > 0)
			{
                 // This line is reached only on success, because a nonzero ResultId returned
                 // earlier. It is also reached only for response messages with MessageId above
                 // zero. Its description reply arrives in Event_SoftKeyDescription, which
                 // continues the chain with the park group request.
                 SSCPCMProvider.SeldalioReqSoftKeyDescription(0);
            }
		}

        /// <summary>
        /// Fills SoftKeyDescrtptionList from a SoftKeyDescription event. Each item becomes a
        /// SoftKey holding the key id, an empty function name and the description text.
        /// </summary>
        void Event_SoftKeyDescription(object argument)
		{
            // 인자값으로 결과 통지
            SELDALIOSoftKeyDescription seldalioSoftKeyDescription = (SELDALIOSoftKeyDescription)argument;

			Logger.Info("UI", "===========================================================================================");
			Logger.Info("UI", "===== Session Event SoftKeyDescription");
			Logger.Info("UI", "===========================================================================================");
            // The park group list is requested before the null and result checks. It is therefore
            // sent for every description event, including a null argument or a failed ResultId.
            SSCPCMProvider.SeldalioReqParkGroupList(0, 0);
            if (seldalioSoftKeyDescription == null)
			{
				Logger.Warn("UI", "Argument is null!. Skip event");
				return;
			}

			// A failed ResultId only logs. The else branch is skipped, so the list is neither
			// cleared nor redrawn, but the park group request above has already gone out.
			if (seldalioSoftKeyDescription.ResultId != 0)
			{
				Logger.Info("UI", "SoftKeyDescription 실패! resultCode[" + seldalioSoftKeyDescription.ResultId + "]");
			}
			else
			{
				// As with SoftKeySet, only a response message with MessageId above zero clears the
				// list. Events with MessageId 0 append their descriptions to the existing entries.
				if (seldalioSoftKeyDescription.MessageId > 0)
				{
					Logger.Debug("UI", "Event_SoftKeyDescription Response 메시지. SoftKeyDescrtptionList 초기화 수행.");
					SoftKeyDescrtptionList.initialize();
				}

				SoftKeyDescription softkeyDescription = null;
				for (int i = 0; i < seldalioSoftKeyDescription.SoftKeyList.Count; i++)
				{
					softkeyDescription = (SoftKeyDescription)seldalioSoftKeyDescription.SoftKeyList[i];

					// The function name is left empty because this list holds only descriptions;
					// function names live in the SoftKeyManager groups built by Event_SoftKeySet.
					SoftKey softKey = new SoftKey(softkeyDescription.KeyId, "", softkeyDescription.Description);
					SoftKeyDescrtptionList.addSoftKey(softKey);
				}
				// The redraw is tied to the same MessageId test as the clear. Appended entries
				// from MessageId 0 events are stored without refreshing the soft-key display.
				if (seldalioSoftKeyDescription.MessageId > 0)
				{
                    this.DisplaySoftKey();
				}
			}
		}

        /// <summary>
        /// Creates or updates a Call with party names, addresses, type and reason from a CallInfo
        /// event. The terminal comes from the event's TerminalId and the address is chosen by call
        /// direction. The call is found or added on that address, and the change is then written
        /// back to the terminal and to TerminalManager.
        /// </summary>
        void Event_CallInfo(object argument)
        {
            try
            {
                // 인자값으로 결과 통지
                SELDALIOCallInfo seldalioCallInfo = (SELDALIOCallInfo)argument;
                if (seldalioCallInfo == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event CallInfo");
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== CallId                   : " + seldalioCallInfo.CallId);
                Logger.Info("UI", "===== Type                     : " + seldalioCallInfo.Type);
                Logger.Info("UI", "===== CallingPartyInfo.Name    : " + seldalioCallInfo.CallingPartyInfo.Name);
                Logger.Info("UI", "===== CallingPartyInfo.Address : " + seldalioCallInfo.CallingPartyInfo.Address);
                Logger.Info("UI", "===== CalledPartyInfo.Name     : " + seldalioCallInfo.CalledPartyInfo.Name);
                Logger.Info("UI", "===== CalledPartyInfo.Address  : " + seldalioCallInfo.CalledPartyInfo.Address);
                Logger.Info("UI", "===== Reason                   : " + seldalioCallInfo.Reason);
                Logger.Info("UI", "===========================================================================================");
                Terminal terminal = TerminalManager.getTerminalByTerminalId(seldalioCallInfo.TerminalId);
                if (terminal == null)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                String strNumber = string.Empty;
                // The address to update is picked by direction. For an OutBound call it is the
                // calling-party address; for any other type it is the called-party address. For
                // example, an OutBound call from 2001 to 3005 is stored under address 2001, and an
                // inbound call from 3005 to 2001 is also stored under 2001. An empty address
                // leaves strNumber empty, and that empty string is still passed to
                // getAddressByAddress.
                if (seldalioCallInfo.Type == CallType.OutBound)
                {
                    if (seldalioCallInfo.CallingPartyInfo.Address.Length > 0)
                    {
                        strNumber = seldalioCallInfo.CallingPartyInfo.Address;
                    }
                }
                else
                {
                    if (seldalioCallInfo.CalledPartyInfo.Address.Length > 0)
                    {
                        strNumber = seldalioCallInfo.CalledPartyInfo.Address;
                    }
                }

                Address address = terminal.getAddressByAddress(strNumber);
                // When no address of this terminal matches the number, the event is dropped and no
                // call is created or updated.
                if (address == null)
                {
                    Logger.Info("UI", "Address [" + strNumber + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                Call call = address.getCallByCallId(seldalioCallInfo.CallId);
                if (call == null)
                {
                    // A call not seen before is created from its id and type and then given the
                    // party details. It is added to the address, and the address and terminal are
                    // written back in the same order as the update branch below.
                    Call newCall = new Call(seldalioCallInfo.CallId, seldalioCallInfo.Type);
                    newCall.setCallInfo(seldalioCallInfo.Type, seldalioCallInfo.CallingPartyInfo.Name, seldalioCallInfo.CallingPartyInfo.Address, seldalioCallInfo.CalledPartyInfo.Name, seldalioCallInfo.CalledPartyInfo.Address, seldalioCallInfo.Reason);
                    address.AddCall(newCall);
                    terminal.updateAddress(address);
                    TerminalManager.updateTerminal(terminal);
                }
                else
                {
                    // An existing call, for example one first created by Event_CallStateInfo from
                    // only its id and state, gets its party details filled or replaced here.
                    call.setCallInfo(seldalioCallInfo.Type, seldalioCallInfo.CallingPartyInfo.Name, seldalioCallInfo.CallingPartyInfo.Address, seldalioCallInfo.CalledPartyInfo.Name, seldalioCallInfo.CalledPartyInfo.Address, seldalioCallInfo.Reason);
                    address.updateCall(call);
                    terminal.updateAddress(address);
                    TerminalManager.updateTerminal(terminal);
                }

                // Both branches end with a redraw of the call status view.
                DisplayCallStatus();
            }
            catch (Exception e)
            {
                // Exceptions from the lookups and updates are passed on to whoever raised the
                // event; nothing is logged here.
                throw e;
            }
        }

        /// <summary>
        /// Applies a call state change. States for which isSkipCallState returns true are dropped
        /// before any lookup. OnHookState removes the call, clears its disconnect entry, shows the
        /// event's DisplayValue and may start auto answer. Every other state creates or updates the
        /// call, starts its talk time on the first connected state, and for Ringing or OffHook may
        /// switch the selected address on the UI thread.
        /// </summary>
        void Event_CallStateInfo(object argument)
        {
            try
            {
                SELDALIOCallStateInfo seldalioCallStateInfo = (SELDALIOCallStateInfo)argument;
                if (seldalioCallStateInfo == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event CallStateInfo");
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Address                  : " + seldalioCallStateInfo.Address);
                Logger.Info("UI", "===== CallId                   : " + seldalioCallStateInfo.CallId);
                Logger.Info("UI", "===== State                    : " + seldalioCallStateInfo.State.ToString());
                Logger.Info("UI", "===== DisplayValue             : " + seldalioCallStateInfo.DisplayValue);
                Logger.Info("UI", "===========================================================================================");
                if (isSkipCallState(seldalioCallStateInfo.State))
                {
                    Logger.Info("UI", "CallId[" + seldalioCallStateInfo.CallId + "]State[" + seldalioCallStateInfo.State.ToString() + "] 이벤트 무시");
                    return;
                }

                Terminal terminal = TerminalManager.getTerminalByTerminalId(seldalioCallStateInfo.TerminalId);
                if (terminal == null)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                Address address = null;
                // On hook, the address is found from the call id the terminal already holds. All
                // other states look the address up by the Address number carried in the event.
                // With either lookup, a missing address ends the handler without changes.
                if (seldalioCallStateInfo.State == CallState.OnHookState)
                {
                    address = terminal.getAddressByCallId(seldalioCallStateInfo.CallId);
                    if (address == null)
                    {
                        Logger.Info("UI", "Call[" + seldalioCallStateInfo.CallId + "]의 Address 정보를 얻어올 수 없습니다.");
                        return;
                    }
                }
                else
                {
                    string strNumber = seldalioCallStateInfo.Address;
                    address = terminal.getAddressByAddress(strNumber);
                    if (address == null)
                    {
                        Logger.Info("UI", "Address [" + strNumber + "] 정보를 얻어올 수 없습니다.");
                        return;
                    }
                }

                if (seldalioCallStateInfo.State == CallState.OnHookState)
                {
                    Call call = address.getCallByCallId(seldalioCallStateInfo.CallId);
                    if (call != null)
                    {
                        // The recent-call type is chosen from the state stored before this event,
                        // because setCallState is not called on the on-hook path. RingBack or
                        // Proceed gives OutBoundNotConnect and Ringing gives InBoundNotConnect.
                        // Any other stored state falls back to the call type: OutBound gives
                        // OutBoundConnect and anything else gives InBoundConnect. For example, a
                        // stored ConnectedState on an inbound call gives InBoundConnect. A stored
                        // OffHookState skips the entry altogether.
                        if (call._callState != CallState.OffHookState)
                        {
                            RecentCallType recentCallType = RecentCallType.InBoundNotConnect;

                            if (call._callState == CallState.RingBackState || call._callState == CallState.ProceedState)
                            {
                                recentCallType = RecentCallType.OutBoundNotConnect;
                            }
                            else
                                if (call._callState == CallState.RingingState)
                                {
                                    recentCallType = RecentCallType.InBoundNotConnect;
                                }
                                else
                                    if (call._callType == CallType.OutBound)
                                    {
                                        recentCallType = RecentCallType.OutBoundConnect;
                                    }
                                    else
                                    {
                                        recentCallType = RecentCallType.InBoundConnect;
                                    }

                            // The entry is stamped with DateTime.Now at on-hook time. Its duration
                            // is rebuilt from only the hour, minute and second parts of _talkTime,
                            // so any day or millisecond part is not carried into the TimeSpan.
                            RecentCallItem recentCallItem = new RecentCallItem(
                                                                recentCallType,
                                                                call._callingName,
                                                                call._callingAddress,
                                                                call._calleeName,
                                                                call._calleeAddress,
                                                                DateTime.Now,
                                                                new TimeSpan(call._talkTime.Hour, call._talkTime.Minute, call._talkTime.Second)
                                                                );
                        }
                        else
                        {
                            if (call == null)
                                Logger.Info("UI", "Call 정보가 존재하지 않음. RecentCall 추가 무시");
                            else
                                Logger.Info("UI", "Off-Hook이후 Disconnect.RecentCall 추가 무시");
                        }
                    }
                    else
                    {
                        // When the call id is not on the address, no recent-call entry is built,
                        // but the removal and display steps below still run.
                        if (call == null)
                            Logger.Info("UI", "Call 정보가 존재하지 않음. RecentCall 추가 무시");
                        else
                            Logger.Info("UI", "Off-Hook이후 Disconnect.RecentCall 추가 무시");
                    }

                    // A false return from removeCall is only logged. The write-back,
                    // disconnect-list cleanup and redraw still run, so the screen is refreshed
                    // even if the call was already gone.
                    bool bConn = address.removeCall(seldalioCallStateInfo.CallId);
                    if (bConn == false)
                    {
                        Logger.Info("UI", "Address[" + address._address + "]에서 Call [" + seldalioCallStateInfo.CallId + "] 정보를 삭제 할 수없습니다.");
                    }
                    terminal.updateAddress(address);
                    TerminalManager.updateTerminal(terminal);
                    RemoveDisconnectCallList(seldalioCallStateInfo.CallId);
                    DisplayTerminalNotification(seldalioCallStateInfo.DisplayValue);
                    DisplayCallStatus();

                    // Auto answer starts only when all four hold. This address has no calls left,
                    // UseAutoAnswer is on, the attendant service is ready, and the queue table has
                    // at least one row. AutoAnswerWaitTime is multiplied by 1000 for the timer, so
                    // a value of 3 gives 3000.
                    if (address.getCallCount() == 0 && m_oAttendantConsoleInfoManager.UseAutoAnswer &&
                            m_oAttendantConsoleInfoManager.IsAttendantServiceReady && m_oTableModelQueue.Rows.Count > 0)
                    {
                        Logger.Info("UI", "Run Auto Answer [" + (m_oAttendantConsoleInfoManager.AutoAnswerWaitTime * 1000) + "]");
                        AutoAnswerTimerEnable(m_oAttendantConsoleInfoManager.AutoAnswerWaitTime * 1000, true);
                    }
                    // Returning here keeps the removed call from being re-added by the
                    // create-or-update code below.
                    return;
                }

                Call localCall = address.getCallByCallId(seldalioCallStateInfo.CallId);
                if (localCall == null)
                {
                    // A call first seen through a state event is created from its id and state
                    // only. Its party details can be filled in later by Event_CallInfo, which
                    // calls setCallInfo on an existing call.
                    Call newCall = new Call(seldalioCallStateInfo.CallId, seldalioCallStateInfo.State);
                    // A call that arrives already connected or in conference gets its talk time
                    // set at once and is flagged as connected.
                    if (newCall._callState == CallState.ConnectedState || newCall._callState == CallState.ConnectedWithConferenceState)
                    {
                        if (newCall._isConnected == false)
                        {
                            newCall.setTalkTime();
                            newCall._isConnected = true;
                        }
                    }
                    localCall = newCall;
                    address.AddCall(newCall);
                    terminal.updateAddress(address);
                    TerminalManager.updateTerminal(terminal);
                }
                else
                {
                    // The new state is stored before the connected test, so the test below sees
                    // the state from this event.
                    localCall.setCallState(seldalioCallStateInfo.State);
                    if (localCall._callState == CallState.ConnectedState || localCall._callState == CallState.ConnectedWithConferenceState)
                    {
                        // _isConnected makes setTalkTime run only once per call. For example,
                        // Connected followed by ConnectedWithConferenceState sets the talk time on
                        // the first event and leaves it alone on the second.
                        if (localCall._isConnected == false)
                        {
                            localCall.setTalkTime();
                            localCall._isConnected = true;
                        }
                    }
                    address.updateCall(localCall);
                    terminal.updateAddress(address);
                    TerminalManager.updateTerminal(terminal);
                }

                Logger.Info("UI", "===== Session Event CallStateInfo ### 4");

                // localCall is non-null on both paths above, since it is either found on the
                // address or set to the newly added call.
                if (localCall != null)
                {
                    if (localCall._callState == CallState.RingingState)
                    {
                        // Switching the selected address only matters when the address menu offers
                        // more than one entry. SelectAddress is posted with BeginInvoke, which
                        // queues it on the form's UI thread and returns without waiting.
                        if (m_cmsAddress.Items.Count > 1)
                        {
                            m_evtChangeAddrss evtChangeAddr = new m_evtChangeAddrss(SelectAddress);
                            this.BeginInvoke(evtChangeAddr, new object[] { localCall._calleeAddress.ToString() });
                        }
                        // The caller text takes the form Name[Address] when a calling name exists,
                        // otherwise just the address. For example, an empty name with address 3005
                        // gives "From : 3005".
                        string strNumberInfo = "From : ";
                        if (localCall._callingName.Length > 0)
                        {
                            strNumberInfo += localCall._callingName + "[" + localCall._callingAddress + "]";
                        }
                        else
                        {
                            strNumberInfo += localCall._callingAddress;
                        }
                        // Ringing, OffHook and RingBack each set Global.state to 2; every other
                        // state leaves Global.state unchanged.
                        Global.state = 2;
                        
                    }
                    else
                        if (localCall._callState == CallState.OffHookState)
                        {
                            if (m_cmsAddress.Items.Count > 1)
                            {
                                m_evtChangeAddrss evtChangeAddr = new m_evtChangeAddrss(SelectAddress);
                                // Unlike the ringing case, which selects the call's callee
                                // address, off-hook selects the Address number carried in the
                                // event.
                                this.BeginInvoke(evtChangeAddr, new object[] { seldalioCallStateInfo.Address.ToString() });
                            }
                            Global.state = 2;
                        }
                    else  if (localCall._callState == CallState.RingBackState )
                    {
                        Global.state = 2;
                    }
                }
                DisplayCallStatus();
            }
            catch (Exception e)
            {
                // Unlike the other handlers, this one logs the message and stack trace before
                // passing the exception on.
                Logger.Error("UI", e.Message);
                Logger.Error("UI", e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Records which soft-key group a call should show, from a SelectSoftKey event. The address
        /// is found by call id when the event's Address is empty, otherwise by that number. The
        /// GroupId is stored on the call and written back up to TerminalManager before a redraw.
        /// </summary>
        void Event_SelectSoftKeys(object argument)
        {
            try
            {
                // 인자값으로 결과 통지
                SELDALIOSelectSoftKey seldalioSelectSoftKey = (SELDALIOSelectSoftKey)argument;
                if (seldalioSelectSoftKey == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event SelectSoftKeys");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Address                  : " + seldalioSelectSoftKey.Address);
                Logger.Debug("UI", "===== CallId                   : " + seldalioSelectSoftKey.CallId);
                Logger.Debug("UI", "===== GroupId                  : " + seldalioSelectSoftKey.GroupId);
                Logger.Debug("UI", "===========================================================================================");
                Terminal terminal = TerminalManager.getTerminalByTerminalId(seldalioSelectSoftKey.TerminalId);
                if (terminal == null)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                Address address = null;
                if (seldalioSelectSoftKey.Address.Length == 0)
                {
                    address = terminal.getAddressByCallId(seldalioSelectSoftKey.CallId);
                    if (address == null)
                    {
                        Logger.Info("UI", "Call[" + seldalioSelectSoftKey.CallId + "]의 Address 정보를 얻어올 수 없습니다.");
                        return;
                    }
                }
                else
                {
                    string strNumber = seldalioSelectSoftKey.Address;
                    address = terminal.getAddressByAddress(strNumber);
                    if (address == null)
                    {
                        Logger.Info("UI", "Address [" + strNumber + "] 정보를 얻어올 수 없습니다.");
                        return;
                    }
                }

                // An address with no calls ends the handler, but the status view is still redrawn
                // first.
                if (address.getCallCount() == 0)
                {
                    Logger.Info("UI", "Address [" + seldalioSelectSoftKey.Address + "]의 콜 정보 없습니다.");
                    DisplayCallStatus();
                    return;
                }

                Call call = address.getCallByCallId(seldalioSelectSoftKey.CallId);
                if (call == null)
                {
                    // A call id not on this address is logged and ignored, with no redraw.
                    Logger.Info("UI", "Call [" + seldalioSelectSoftKey.CallId + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                call.setSoftKeyGroupId(seldalioSelectSoftKey.GroupId);
                address.updateCall(call);
                terminal.updateAddress(address);
                TerminalManager.updateTerminal(terminal);
                DisplayCallStatus();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Shows the Body of a DisplayText event in the terminal notification area. Title and
        /// Bottom are only logged. The display call is posted to the UI thread with BeginInvoke, so
        /// this handler returns before the text is shown.
        /// </summary>
        void Event_DisplayText(object argument)
        {
            try
            {
                // 인자값으로 결과 통지
                SELDALIODisplayText seldalioDisplayText = (SELDALIODisplayText)argument;
                if (seldalioDisplayText == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event Display Text");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Title                    : " + seldalioDisplayText.Title);
                Logger.Debug("UI", "===== Body                     : " + seldalioDisplayText.Body);
                Logger.Debug("UI", "===== Bottom                   : " + seldalioDisplayText.Bottom);
                Logger.Debug("UI", "===========================================================================================");

                m_evtDisplayText evtDisplayText = new m_evtDisplayText(DisplayTerminalNotification);
                this.BeginInvoke(evtDisplayText, new object[] { seldalioDisplayText.Body });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Hands the whole indicator event, with its Type, IsShow and AudienceCount, to
        /// DisplayIndicator on the UI thread through BeginInvoke; nothing else is updated here.
        /// </summary>
        void Event_DisplayIndicator(object argument)
        {
            try
            {
                // 인자값으로 결과 통지
                SELDALIODisplayIndicator seldalioDisplayIndicator = (SELDALIODisplayIndicator)argument;
                if (seldalioDisplayIndicator == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event Display Indicator");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Type                    : " + seldalioDisplayIndicator.Type);
                Logger.Debug("UI", "===== IsShow                  : " + seldalioDisplayIndicator.IsShow);
                Logger.Debug("UI", "===== AudienceCount           : " + seldalioDisplayIndicator.AudienceCount);
                Logger.Debug("UI", "===========================================================================================");

                m_evtDisplayIndicator evtDisplayIndicator = new m_evtDisplayIndicator(DisplayIndicator);
                this.BeginInvoke(evtDisplayIndicator, new object[] { seldalioDisplayIndicator });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Brings the queue and park tables in line with a list of call indications.
        /// Attendant-queue items add or remove a row in the queue table, depending on IsCallExist.
        /// Park-group and park-address-pool items do the same in the park table, and their removal
        /// is keyed by CalleeId and CallId. Items with any other callee type can only be removed:
        /// they are looked up in the queue first, then in the park groups by call id alone.
        /// </summary>
        void Event_CallIndication(object argument)
        {
            // 인자값으로 결과 통지
            SELDALIOCallIndicationList seldalioCallIndicationList = argument as SELDALIOCallIndicationList;

            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event Call Indication");
            Logger.Info("UI", "===== Call Count        :" + seldalioCallIndicationList.CallIndicationList.Count);
            // CurrentPage and TotalPage are only logged. The items of each event are applied as
            // they arrive, with no paging state kept in this handler.
            Logger.Info("UI", "===== CallIndication Total Page  :" + seldalioCallIndicationList.CurrentPage + "/" + seldalioCallIndicationList.TotalPage);
            Logger.Info("UI", "===========================================================================================");

            if (seldalioCallIndicationList == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }

            // An empty list changes neither table.
            if (seldalioCallIndicationList.CallIndicationList.Count == 0)
            {
                Logger.Info("UI", "Call Indication information is not exist! Skip event");
                return;
            }

            CallIndicationItem callInfo = null;
            Row row = null;
            for (int i = 0; i < seldalioCallIndicationList.CallIndicationList.Count; i++)
            {
                callInfo = (CallIndicationItem)seldalioCallIndicationList.CallIndicationList[i];
                // Null entries in the list are skipped.
                if (callInfo != null)
                {
                    Logger.Info("UI", "======================================================");
                    Logger.Info("UI", "=== CallId           :" + callInfo.CallId);
                    Logger.Info("UI", "=== CalleeType       :" + callInfo.CallType.ToString());
                    Logger.Info("UI", "=== IsCallExist      :" + callInfo.IsCallExist.ToString());
                    Logger.Info("UI", "=== CallType         :" + callInfo.CalleeType.ToString());
                    Logger.Info("UI", "=== CalleeId         :" + callInfo.CalleeId.ToString());
                    Logger.Info("UI", "=== CallerAddress    :" + callInfo.CallerAddress);
                    Logger.Info("UI", "=== CallerFirstName  :" + callInfo.CallerFirstName);
                    Logger.Info("UI", "=== CallerLastName   :" + callInfo.CallerLastName);
                    Logger.Info("UI", "=== AddressId        :" + callInfo.AddressId);
                    Logger.Info("UI", "=== ConnectTime      :" + callInfo.WaitTime.ToShortTimeString());
                    Logger.Info("UI", "======================================================");

                    if (callInfo.CalleeType == AttendantCalleeType.ATTENDANT_CALLEE_TYPE_ATTENDANT_QUEUE)
                    {
                        if (callInfo.IsCallExist == true)
                        {
                            // AddQueueCall returns the row to show, or null. On null the queue
                            // table is left unchanged and only a warning is logged.
                            row = m_oQueueCallListManager.AddQueueCall(callInfo);
                            if (row != null)
                            {
                                AddTableRow(m_oTableModelQueue, row);
                            }
                            else
                            {
                                Logger.Warn("UI", "Fail add Queue call[" + callInfo.CallId + "]to Queue Table");
                            }
                        }
                        else
                        {
                            // Removal works through the list manager first. The returned row, if
                            // any, is then taken out of the table model, so the manager and the
                            // table stay paired.
                            Row delrow = m_oQueueCallListManager.DeleteQueueCall(callInfo.CallId);
                            if (delrow != null)
                            {
                                DeleteTableRow(m_oTableModelQueue, delrow);
                                Logger.Info("UI", "Delete Queue call[" + callInfo.CallId + "] from Queue Table");
                            }
                        }
                    }
                    else
                        if (callInfo.CalleeType == AttendantCalleeType.ATTENDANT_CALLEE_TYPE_PARK_GROUP ||
                            callInfo.CalleeType == AttendantCalleeType.ATTENDANT_CALLEE_TYPE_PARK_ADDRESS_POOL)
                        {
                            if (callInfo.IsCallExist == true)
                            {
                                // AddPakrGroupCall is the park-list counterpart of AddQueueCall; a
                                // null row again leaves the table unchanged.
                                row = m_oParkGroupListManager.AddPakrGroupCall(callInfo);
                                if (row != null)
                                {
                                    AddTableRow(m_oTableModelParkCall, row);
                                }
                                else
                                {
                                    Logger.Warn("UI", "Skip add park call[" + callInfo.CallId + "]to Park Group Table");
                                }
                            }
                            else
                            {
                                // Park removal passes the CalleeId together with the call id; the
                                // fallback branch below removes by call id only.
                                Row delrow = m_oParkGroupListManager.DeleteParkGroupCall(callInfo.CalleeId, callInfo.CallId);
                                if (delrow != null)
                                {
                                    DeleteTableRow(m_oTableModelParkCall, delrow);
                                    Logger.Info("UI", "Delete park call[" + callInfo.CallId + "] from Queue Group Table");
                                }
                            }
                        }
                        else
                        {
                            if (callInfo.IsCallExist == false)
                            {
                                // For an unmatched callee type, a call reported as gone is
                                // searched for in the queue first.
                                Row delrow = m_oQueueCallListManager.DeleteQueueCall(callInfo.CallId);
                                if (delrow != null)
                                {
                                    DeleteTableRow(m_oTableModelQueue, delrow);
                                    Logger.Info("UI", "Delete Queue call[" + callInfo.CallId + "] from Queue Table");
                                    // Once the queue row is removed, continue moves to the next
                                    // item, so the park groups are not searched for the same call
                                    // id.
                                    continue;
                                }
                                // This lookup is reached only when no queue row held this call id.
                                // A call found in neither list changes nothing.
                                Row prow = m_oParkGroupListManager.DeleteParkGroupCall(callInfo.CallId);
                                if (prow != null)
                                {
                                    DeleteTableRow(m_oTableModelParkCall, prow);
                                    Logger.Info("UI", "Delete park call[" + callInfo.CallId + "] from Queue Group Table");
                                    continue;
                                }
                            }
                            else
                            {
                                // An unmatched callee type reporting an existing call is only
                                // logged; no row is added.
                                Logger.Warn("UI", "Not matched Attendant Callee Type[" + callInfo.CalleeType + "]");
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Applies a terminal on or off notification to the terminal stored under m_nTerminal, not
        /// to a terminal id taken from the event. Either way, every call on every address is
        /// removed and the status view is redrawn. The two branches differ only in _isRunning, the
        /// SetTerminalStatus argument, and an extra TerminalManager.updateTerminal that the off
        /// branch makes before clearing the calls.
        /// </summary>
        void Event_DeviceStatusNotify(object argument)
        {
            try
            {
                // 인자값으로 결과 통지
                SELDALIODeviceStatusNotify seldalioDeviceStatusNotify = (SELDALIODeviceStatusNotify)argument;
                if (seldalioDeviceStatusNotify == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event DeviceStatusNotify");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== TerminalOn               : " + seldalioDeviceStatusNotify.TerminalOn);
                Logger.Debug("UI", "===========================================================================================");

                Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                if (terminal == null)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                if (seldalioDeviceStatusNotify.TerminalOn == true)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminal + "] is Active");
                    terminal._isRunning = true;
                    SetTerminalStatus(true);
                    // Addresses are walked by index up to getAddressCount. Each address is emptied
                    // with removeAllCall and written back into the terminal, and TerminalManager
                    // is updated once after the loop.
                    for (int i = 0; i < terminal.getAddressCount(); i++)
                    {
                        Address address = terminal.getAddressByIndex(i);
                        address.removeAllCall();
                        terminal.updateAddress(address);
                    }
                    TerminalManager.updateTerminal(terminal);
                    DisplayCallStatus();
                }
                else
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminal + "] is Deactive");
                    terminal._isRunning = false;
                    // In the off branch the terminal is also stored right after _isRunning is
                    // cleared, before SetTerminalStatus and before the calls are cleared.
                    TerminalManager.updateTerminal(terminal);
                    SetTerminalStatus(false);
                    for (int i = 0; i < terminal.getAddressCount(); i++)
                    {
                        Address address = terminal.getAddressByIndex(i);
                        address.removeAllCall();
                        terminal.updateAddress(address);
                    }
                    TerminalManager.updateTerminal(terminal);
                    DisplayCallStatus();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Acts on an ActionDescript event for the terminal under m_nTerminal. It can open the
        /// participant view or the conference layout view on the UI thread, depending on ActionId.
        /// </summary>
        void Event_ActionDescript(object argument)
        {
            try
            {
                // 인자값으로 결과 통지
                SELDALIOActionDescript seldalioActionDescript = (SELDALIOActionDescript)argument;
                if (seldalioActionDescript == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event ActionDescript");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== ActionId                 : " + seldalioActionDescript.ActionId);
                Logger.Debug("UI", "===== CallId                   : " + seldalioActionDescript.CallId);
                Logger.Debug("UI", "===== Address                  : " + seldalioActionDescript.Address);
                Logger.Debug("UI", "===========================================================================================");
                Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                if (terminal == null)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminal + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                // Call ids 0 and -1 skip the address check. For any other id, the event is dropped
                // unless some address of the terminal holds that call. The address found is used
                // only for this check.
                if (!(seldalioActionDescript.CallId == 0 || seldalioActionDescript.CallId == -1))
                {
                    Address address = terminal.getAddressByCallId(seldalioActionDescript.CallId);
                    if (address == null)
                    {
                        Logger.Info("UI", "Call [" + seldalioActionDescript.CallId + "]를 가지는 Address 정보를 얻어올 수 없습니다.");
                        return;
                    }
                }

                // ActionId 7 and 8 are excluded first. Of the remaining ids, only 10 and 14 post
                // work to the UI thread, so every other id ends the handler without effect.
                if (seldalioActionDescript.ActionId != 7 && seldalioActionDescript.ActionId != 8)
                {
                    if (seldalioActionDescript.ActionId == 10)
                    {
                        m_evtParticipantShow evtParticipantShow = new m_evtParticipantShow(FrmEvt_ExecuteParticipantShow);
                        // The participant view gets the terminal's currently selected address
                        // rather than the address holding the call.
                        this.BeginInvoke(evtParticipantShow, new object[] { terminal._selectedAddress, seldalioActionDescript.CallId });
                    }
                    else if (seldalioActionDescript.ActionId == 14)
                    {
                        m_evtConferenceLayoutShow evtConferenceLayoutShow = new m_evtConferenceLayoutShow(FrmEvt_ExecuteConferenceLayoutShow);
                        // The conference layout view gets the Layout value carried in the event
                        // together with the call id.
                        this.BeginInvoke(evtConferenceLayoutShow, new object[] { seldalioActionDescript.Layout, seldalioActionDescript.CallId });
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
