/*
 * Handles the session events for the address book and for presence, keeping every view of each
 * user in step with the status it receives. Event_AddressBookUpdate compares announced list
 * versions with the stored version and either forces a full refresh or marks the contact list as
 * stale. Event_AddressList gathers list pages. Once the IntraPublic list is filled, it saves that
 * list, rebuilds the search table and reloads the cached monitoring and external private lists. It
 * then clears the shared presence composer and requests presence for all users and all addresses.
 * The paged replies to those requests land in Event_AllUserPresence and Event_AllAddressPresence,
 * while Event_PresenceNotify and Event_AddressPresenceNotify apply single changes. Every presence
 * path derives DisplayStatus from the user status and the address status, then pushes it to the
 * search table row, the name tree nodes and the monitoring items.
 */
using System;
using System.Collections;
using System.Data;


using System.Windows.Forms;

using Microsoft.Win32;
using System.Text;

using XPTable.Models;
using XPTable.Events;

namespace SmartAttendantConsole 
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Walks the announced list versions in order. An entry with Version 0 calls
		/// StartUserListRefresh and returns at once, so the entries after it in the same
		/// notification are never examined. For an IntraPublic entry with a different version, only
		/// isNeedIntraPublicUpdate and the update status change here. The stored IntraPublicVersion
		/// is written later, in Event_AddressList, once the full list arrives. Example: stored
		/// version 5 and notified version 6 leave the flag true until a list carrying version 6
		/// completes.
		/// </summary>
		private void Event_AddressBookUpdate( object argument )
		{
			// The cast uses as, so an argument of any other type also becomes null here and the
			// event is skipped with a warning.
			SELDALIO.SELDALIOAddressBookUpdateNotify seldalio = argument as SELDALIO.SELDALIOAddressBookUpdateNotify;
			
			if (seldalio == null)
			{
				Logger.Warn("UI", "Argument is null!. Skip event");
				return;
			}

			Logger.Info("UI", "===========================================================================================");
			Logger.Info("UI", "===== Session Event AddressBookUpdate");
			Logger.Info("UI", "===== AddressList Version Count :"+seldalio.AddressVersionList.Count);
			Logger.Info("UI", "===========================================================================================");

			int i;
			Data.AddressListVersion oAddressListVersion;
			
			for(i = 0 ; i < seldalio.AddressVersionList.Count ; i++)
			{
				oAddressListVersion = (Data.AddressListVersion)seldalio.AddressVersionList[i];
				
				// Version 0 is tested before the list type, so it forces a full refresh whatever
				// list it belongs to.
				if( oAddressListVersion.Version == 0 ) {
					StartUserListRefresh();
					return;
				}

				if( oAddressListVersion.ListType == Data.ListTypes.IntraPublic ) {
					// The list Id is stored and saved for every IntraPublic entry, even when its
					// version matches the stored one.
					m_oAttendantConsoleInfoManager.IntraPublicId = oAddressListVersion.Id;
					m_oAttendantConsoleInfoManager.SaveData();
					
					if ( m_oAttendantConsoleInfoManager.IntraPublicVersion != oAddressListVersion.Version){
						//Address Version이 달라졌다. 새로고침 버튼이 깜빡
						m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate = true;
						ChangeContactUpdateStatus( true );
					}
				}
			}
		}
		
		/// <summary>
		/// Receives one page of an address list. A nonzero ResultId sets Global.state to 7 and
		/// stops without touching any list; otherwise Global.state becomes 2. Only the IntraPublic
		/// list type has a case, so any other ListType passes through the switch with no effect.
		/// </summary>
		private void Event_AddressList( object argument )
		{
			SELDALIO.SELDALIOAddressList seldalio = argument as SELDALIO.SELDALIOAddressList;
			
			if (seldalio == null)
			{
				Logger.Warn("UI", "Argument is null!. Skip event");
				return;
			}

			Logger.Info("UI", "===========================================================================================");
			Logger.Info("UI", "===== Session Event AddressList");
			Logger.Info("UI", "===== Address Type        :"+seldalio.ListType);
			Logger.Info("UI", "===== Address Total Page  :"+seldalio.CurrentPage + "/" +seldalio.TotalPage);
			Logger.Info("UI", "===== AddressList Version : "+seldalio.Version);
			Logger.Info("UI", "===========================================================================================");
			
			if (seldalio.ResultId != 0)
			{
				Logger.Info("UI", "AddressList 실패! resultCode["+seldalio.ResultId+"]");
				Global.state = 7;
				return;
			}
			
			Global.state = 2;

            switch (seldalio.ListType)
            {
                case Data.ListTypes.IntraPublic:
                    {
                        // Each event adds its page and its address XML to the manager. The save
                        // and the rebuild below run only on an event after which PublicFilled
                        // reports true.
                        m_oIntraListManager.AddSortedPublicUserList(seldalio.UserList, seldalio.CurrentPage, seldalio.TotalPage);
                        m_oIntraListManager.AddAddressBook(seldalio.AddressXML);

                        if (m_oIntraListManager.PublicFilled)
                        {
                            //Data 수신 완료
                            //Config 저장
                            Logger.Info("UI", "=== IntraPrivateAddress 수신 완료");
                            // The list is written locally before IntraPublicVersion takes the
                            // version carried by this page. Event_AddressBookUpdate later compares
                            // incoming versions against this stored value.
                            m_oIntraListManager.SaveIntraPublicAddressToLocal();
                            m_oAttendantConsoleInfoManager.IntraPublicVersion = seldalio.Version;
                            m_oAttendantConsoleInfoManager.SaveData();
                        }

                        // Rebuilds the views from the filled list in a fixed order. The list is
                        // sorted, the search table is refilled and sorted, and the public user
                        // list is composed. Only then are the cached monitoring and external
                        // private lists loaded and the presence requests sent.
                        if (m_oIntraListManager.PublicFilled)
                        {
                            //사내 공용
                            m_oIntraListManager.SortPublicUserList();


                            // The search table is cleared before the composed rows go in, so rows
                            // from an earlier fill are not kept beside the new ones.
                            // SortSearchList runs once, after all rows are added.
                            ClearSearchList();

                            ArrayList oArraySearch
                                = m_oIntraListManager.GetComposedPublicUserSearchList(
                                        m_ImgListStatus, m_ImgListCallType, m_ImgListPhoneType);
                            for (int i = 0; i < oArraySearch.Count; i++)
                            {
                                Row row = (Row)oArraySearch[i];
                                AddSearchTableRow(m_oTableModelSearch, row);
                            }
                            SortSearchList();

                            m_oIntraListManager.GetComposedPublicUserList();

                            Logger.Info( "UI", "======================================================");
                            Logger.Info( "UI", "=== Monitoring 정보 캐싱 로딩 수행" );
                            // Load Monitoring group info.
                            ArrayList al = m_oIntraListManager.LoadMonitoringInfoFromLocal();
                            // Monitoring groups are read from the local cache, not requested here.
                            // A null result skips monitoring entirely, and the board is loaded
                            // only if MonitoringFilled is true after all cached lists are added.
                            if (al != null)
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    SELDALIO.SELDALIOAddressList oAddressList = (SELDALIO.SELDALIOAddressList)al[i];
                                    // Each cached list is handed over as page 1 of total 1,
                                    // together with the image lists used for the monitoring rows.
                                    m_oIntraListManager.AddMonitoringUserList(oAddressList.UserList, 1, 1, m_ImgListMStatus, m_ImgListMCallType, m_ImgListMPhoneType, m_ImgListMonitoringStatusFocused, m_ImgListMonitoringStatus);
                                }
                                if (m_oIntraListManager.MonitoringFilled) {
                                    m_oIntraListManager.GetComposedMonitoringGroupList();
                                    LoadMonitoringBoard();
                                }
                            }

                            // The success text stays in the login status label only while the rest
                            // of this block runs. It is cleared again before the presence requests
                            // are sent.
                            SetControlText(m_lbLoginStatus, m_oResources.GetString("StringSuccessIntraPublicContact", GlobalizationManager.GetCultureInfo()));

                            Logger.Debug("UI", "==========Udpate Treeview (사내공용 List) ==========");
                            Logger.Info("UI", "**** 사내 공용 List Time:" + System.DateTime.Now.ToString());
                            // External private contacts also come from the local cache. When
                            // Filled is true, the external prefixes are loaded and applied to the
                            // user addresses before the list is composed, so LoadPhoneBook sees
                            // the prefixed addresses. A null cache leaves the phone book
                            // untouched.
                            ArrayList oArray = m_oExPrivateListManager.LoadExtraPrivateAddressFromLocal();
                            if (oArray != null)
                            {
                                for (int i = 0; i < oArray.Count; i++)
                                {
                                    SELDALIO.SELDALIOAddressList oAddressList = (SELDALIO.SELDALIOAddressList)oArray[i];
                                    m_oExPrivateListManager.AddUserList(oAddressList.UserList, 1, 1);
                                }

                                if (m_oExPrivateListManager.Filled)
                                {
                                    m_oExPrivateListManager.LoadExternalPrefixListFromLocal();
                                    m_oExPrivateListManager.ApplyPrefixToUserAddress();
                                    m_oExPrivateListManager.GetComposedUserList();
                                    LoadPhoneBook();
                                }
                            }
                            // The refresh button is enabled only after the public list and both
                            // cached lists have been handled.
                            ControlEnableChange(m_btnRefreshDirectory, true);

                            Logger.Debug("UI", "");
                            Logger.Debug("UI", "=====================================================");
                            Logger.Debug("UI", "==========All AddressList Update Complete============");
                            Logger.Debug("UI", "=====================================================");
                            Logger.Info("UI", "**** 외부개인 List Time:" + System.DateTime.Now.ToString());

                            SetControlText(m_lbLoginStatus, "");


                            // Presence 요청을 한다.
                            m_oPresenceListComposer.Clear();
                            // The presence composer is cleared just before, so the paged replies
                            // to these two requests accumulate from an empty state. Those replies
                            // are handled by Event_AllUserPresence and Event_AllAddressPresence.
                            // Both requests pass the console's own UserId, 1, and offset 0.
                            SELDALIO.SSCPPSProvider.SeldalioReqPresenceAllUser(m_oAttendantConsoleInfoManager.UserId,
                                                                        1,
                                                                        0); //OFFSET
                            SELDALIO.SSCPPSProvider.SeldalioReqPresenceAllAddress(m_oAttendantConsoleInfoManager.UserId,
                                                                        1,
                                                                        0); //OFFSET

                            // Both session flags are set as soon as the requests are sent, before
                            // any presence reply has arrived. The pending-update flag and the
                            // update status are then cleared, because the list just loaded carries
                            // the version that was stored above.
                            m_bIsUserListUpdateSessionComplete = true;

                            //주소 불러오자 말자 로긴 완료상태로..

                            m_bIsLoginSessionComplete = true;
                            m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate = false;

                            ChangeContactUpdateStatus( false );
                        }
                        break;
                    }
            }

            return;
		}
		
		/// <summary>
		/// Applies one address presence change to every user returned for that address. For each
		/// user it stores the address status, recomputes DisplayStatus and starts the call timer on
		/// entry into CallBusy. It then refreshes the search row, the name tree nodes and the
		/// monitoring items. A user whose display moves from Offline or PhoneOnline to PcOnline or
		/// PPOnline raises a login popup when AlertLogin is set.
		/// </summary>
		public void Event_AddressPresenceNotify( object argument )
		{
            try
            {
                SELDALIO.SELDALIOAddressPresenceNotify seldalio = argument as SELDALIO.SELDALIOAddressPresenceNotify;
                if (seldalio == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event AddressPresenceNotify");
                Logger.Info("UI", "===== Notify [" + seldalio.PresenceInfo.Address + "][" + seldalio.PresenceInfo.Status + "]");
                Logger.Info("UI", "===========================================================================================");
                
                // 강제 정상 상태 검사. offline 장비와 PP 버추얼의 경우 PresenceState가 500인 경우가 있기 때문에 
                if (seldalio.PresenceInfo.Status < Data.UserStatus.PPOnline || seldalio.PresenceInfo.Status > Data.UserStatus.Call_Queued)
                {
                    // Reached for statuses below PPOnline or above Call_Queued in the numeric
                    // order of Data.UserStatus. The notification is dropped without touching any
                    // user.
                    Logger.Info("UI", "===== Presence address [" + seldalio.PresenceInfo.Address + "] status[" + seldalio.PresenceInfo.Status + "] is invalid status. Skip presence status");
                    return;
                }

                // presence 정보를 업데이트 할 사용자 정보를 찾는다
                ArrayList userList = m_oIntraListManager.GetAddressUserInfo(seldalio.PresenceInfo.Address);
                // The lookup returns a list, and every entry in it is updated below. Null means no
                // user is known for the address, and the event ends.
                if (userList == null)
                {
                    Logger.Info("UI", "===== [" + seldalio.PresenceInfo.Address + "] is not found. Skip presence status");
                    return;
                }

                // update presence
                for (int i = 0; i < userList.Count; i++)
                {
                    Data.UserInfo userInfo = (Data.UserInfo)userList[i];
                    if (userInfo == null)
                    {
                        Logger.Info("UI", "===== User Id is not found. Skip presence status");
                        continue;
                    }

                    // nOldDispStatus is read after the address status is stored and before
                    // DisplayStatus is recomputed. It drives both the call start check and the
                    // login popup check.
                    userInfo.SetUserAddresssStatus(seldalio.PresenceInfo);

                    Data.UserStatus nOldDispStatus = userInfo.DisplayStatus;

                    // CallBusy on the address always shows CallBusy. Call_Unknown shows the user
                    // status, with Offline staying Offline. Call_Idle shows PhoneOnline for an
                    // Offline user, PPOnline for a PcOnline user, and the user status otherwise.
                    // Any other address status leaves DisplayStatus as it was. Example: Status
                    // PcOnline with Call_Idle gives PPOnline.
                    Data.UserStatus nAddressStatus = userInfo.getUserAddressStatus();
                    if (nAddressStatus == Data.UserStatus.CallBusy)
                    {
                        userInfo.DisplayStatus = Data.UserStatus.CallBusy;
                    }
                    else if (nAddressStatus == Data.UserStatus.Call_Unknown)
                    {
                        if (userInfo.Status == Data.UserStatus.Offline)
                        {
                            userInfo.DisplayStatus = Data.UserStatus.Offline;
                        }
                        else
                        {
                            userInfo.DisplayStatus = userInfo.Status;
                        }
                    }
                    else if (nAddressStatus == Data.UserStatus.Call_Idle)
                    {
                        if (userInfo.Status == Data.UserStatus.Offline)
                        {
                            userInfo.DisplayStatus = Data.UserStatus.PhoneOnline;
                        }
                        else if (userInfo.Status == Data.UserStatus.PcOnline)
                        {
                            userInfo.DisplayStatus = Data.UserStatus.PPOnline;
                        }
                        else
                        {
                            userInfo.DisplayStatus = userInfo.Status;
                        }
                    }
                    Logger.Info("UI", "===== Address Presence Notify [" + userInfo.DisplayName + "][" + Constant.GetUserStatusText(userInfo.DisplayStatus) + "]");

                    // The status is captured as an int only after the derivation, so NodeUpdate
                    // receives the new value.
                    int iNotifyStatus = (int)userInfo.DisplayStatus;
                    //상태 변화시 콜 Start
                    if (nOldDispStatus != Data.UserStatus.CallBusy)
                    {
                        // StartCallTalk runs only on the transition into CallBusy. Further busy
                        // notifications for a user already shown busy do not call it again.
                        if (userInfo.DisplayStatus == Data.UserStatus.CallBusy)
                        {
                            userInfo.StartCallTalk();
                        }
                    }
                    //Index Row 상태 변화
                    ChangeStatusTableRow(userInfo, m_oTableModelSearch);

                    // Name TreeView 상태 변화
                    TreeNode oNode;
                    // Every tree node and monitoring item that references this user is refreshed,
                    // so a user listed in several groups changes everywhere at once.
                    for (int j = 0; j < userInfo.ReferenceTreeNodes.Count; j++)
                    {
                        oNode = (TreeNode)userInfo.ReferenceTreeNodes[j];
                        NodeUpdate(oNode, userInfo.DisplayName, iNotifyStatus);
                    }

                    // Monitoring TreeView 상태 변화
                    MonitoringItem oMonItem;
                    for (int j = 0; j < userInfo.ReferenceMonitoringItem.Count; j++)
                    {
                        oMonItem = (MonitoringItem)userInfo.ReferenceMonitoringItem[j];
                        MonitoringItemUpdate(oMonItem);
                    }

                    // Compares the freshly derived DisplayStatus with the old one. For example,
                    // Offline before and PPOnline now raises the popup, while PcOnline before and
                    // PPOnline now does not.
                    if ((userInfo.DisplayStatus == Data.UserStatus.PcOnline) || (userInfo.DisplayStatus == Data.UserStatus.PPOnline))
                    {
                        if ((nOldDispStatus == Data.UserStatus.Offline)
                            || (nOldDispStatus == Data.UserStatus.PhoneOnline))
                        {
                            if (m_oAttendantConsoleInfoManager.AlertLogin)
                            {
                                String strItemTitleText = "Login Notify";
                                String strItemContentText = userInfo.DisplayName;

                                m_evtNotifyShow objNotifyShow = new m_evtNotifyShow(NotifyWindowShow);
                                // BeginInvoke queues NotifyWindowShow on the form's UI thread and
                                // returns without waiting, so the loop goes on updating the
                                // remaining users.
                                this.BeginInvoke(objNotifyShow, new object[] { strItemTitleText, strItemContentText });
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
		}
		
		/// <summary>
		/// Stores one page of the all-address presence reply in m_oPresenceListComposer and returns
		/// until AddressFilled is true. Once filled, each address in the composed list is filtered
		/// by status, matched to its users and applied with the same derivation and view updates as
		/// Event_AddressPresenceNotify. No login popup is raised in this bulk pass.
		/// </summary>
		public void Event_AllAddressPresence( object argument )
		{
            try
            {
                // Here the banner is logged before the null check, so an argument of the wrong
                // type still logs the event header before the warning.
                SELDALIO.SELDALIOPresenceAll seldalio = argument as SELDALIO.SELDALIOPresenceAll;
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event AllAddressPresence");
                Logger.Info("UI", "===========================================================================================");

                if (seldalio == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Info("UI", "======= AllAddressPresence 정보 성공! ==========");
                Logger.Info("UI", "Presence List = " + seldalio.PresenceList.Count);
                m_oPresenceListComposer.AddAddressPresenceList(seldalio.PresenceList,
                    seldalio.CurrentPage,
                    seldalio.TotalPage);

                if (m_oPresenceListComposer.AddressFilled == false)
                {
                    return;
                }

                Logger.Info("UI", "======= AllAddressPresence 정보 불러오기 완료! ==========");

                ArrayList alList = m_oPresenceListComposer.AddressPresenceList;
                for (int i = 0; i < alList.Count; i++)
                {
                    Data.AddressInfo userInfo = (Data.AddressInfo)alList[i];

                    Logger.Info("UI", "===== Presence Address [" + userInfo.Address + "][" + userInfo.Status + "]");

                    // 강제 정상 상태 검사. offline 장비와 PP 버추얼의 경우 PresenceState가 500인 경우가 있기 때문에 
                    if (userInfo.Status < Data.UserStatus.PPOnline || userInfo.Status > Data.UserStatus.Call_Queued)
                    {
                        // An out-of-range status skips only this address, and the loop continues
                        // with the next entry.
                        Logger.Info("UI", "===== Presence address [" + userInfo.Address + "] status[" + userInfo.Status + "] is invalid status. Skip presence status");
                        continue;
                    }

                    // presence 정보를 업데이트 할 사용자 정보를 찾는다
                    ArrayList userList = m_oIntraListManager.GetAddressUserInfo(userInfo.Address);
                    // An address with no known user also skips only this entry.
                    if (userList == null)
                    {
                        Logger.Info("UI", "===== [" + userInfo.Address + "] is not found. Skip presence status");
                        continue;
                    }

                    // update presence
                    for (int j = 0; j < userList.Count; j++)
                    {
                        Data.UserInfo oUserInfo = (Data.UserInfo)userList[j];
                        if (oUserInfo == null)
                        {
                            Logger.Info("UI", "===== User Id is not found. Skip presence status");
                            continue;
                        }
                        // The AddressInfo taken from the composed list is stored on each user
                        // sharing the address before that user's display state is recomputed.
                        oUserInfo.SetUserAddresssStatus(userInfo);

                        Data.UserStatus nOldDispStatus = oUserInfo.DisplayStatus;

                        // Same mapping as in Event_AddressPresenceNotify. An address status other
                        // than CallBusy, Call_Unknown or Call_Idle leaves DisplayStatus unchanged.
                        Data.UserStatus nAddressStatus = oUserInfo.getUserAddressStatus();
                        if (nAddressStatus == Data.UserStatus.CallBusy)
                        {
                            oUserInfo.DisplayStatus = Data.UserStatus.CallBusy;
                        }
                        else if (nAddressStatus == Data.UserStatus.Call_Unknown)
                        {
                            if (oUserInfo.Status == Data.UserStatus.Offline)
                            {
                                oUserInfo.DisplayStatus = Data.UserStatus.Offline;
                            }
                            else
                            {
                                oUserInfo.DisplayStatus = oUserInfo.Status;
                            }
                        }
                        else if (nAddressStatus == Data.UserStatus.Call_Idle)
                        {
                            if (oUserInfo.Status == Data.UserStatus.Offline)
                            {
                                oUserInfo.DisplayStatus = Data.UserStatus.PhoneOnline;
                            }
                            else if (oUserInfo.Status == Data.UserStatus.PcOnline)
                            {
                                oUserInfo.DisplayStatus = Data.UserStatus.PPOnline;
                            }
                            else
                            {
                                oUserInfo.DisplayStatus = oUserInfo.Status;
                            }
                        }
                        Logger.Info("UI", "===== Address Presence Notify [" + oUserInfo.DisplayName + "][" + Constant.GetUserStatusText(oUserInfo.DisplayStatus) + "]");

                        int iNotifyStatus = (int)oUserInfo.DisplayStatus;
                        //상태 변화시 콜 Start
                        if (nOldDispStatus != Data.UserStatus.CallBusy)
                        {
                            // The timer starts only when the user was not already shown as
                            // CallBusy before this entry.
                            if (oUserInfo.DisplayStatus == Data.UserStatus.CallBusy)
                            {
                                oUserInfo.StartCallTalk();
                            }
                        }
                        //Index Row 상태 변화
                        ChangeStatusTableRow(oUserInfo, m_oTableModelSearch);

                        // Name TreeView 상태 변화
                        TreeNode oNode;

                        // Tree nodes receive the derived status as an int along with the current
                        // display name.
                        for (int k = 0; k < oUserInfo.ReferenceTreeNodes.Count; k++)
                        {
                            oNode = (TreeNode)oUserInfo.ReferenceTreeNodes[k];
                            NodeUpdate(oNode, oUserInfo.DisplayName, iNotifyStatus);
                        }

                        // Monitoring TreeView 상태 변화
                        MonitoringItem oMonItem;
                        for (int k = 0; k < oUserInfo.ReferenceMonitoringItem.Count; k++)
                        {
                            oMonItem = (MonitoringItem)oUserInfo.ReferenceMonitoringItem[k];
                            MonitoringItemUpdate(oMonItem);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
		}
		
		/// <summary>
		/// Applies one user-level presence change, looked up by UserId rather than by address. The
		/// incoming status replaces oUserInfo.Status, and a non-empty DisplayName replaces the
		/// stored name. DisplayStatus is then derived from the user's current address status with
		/// the same mapping the address handlers use.
		/// </summary>
		public void Event_PresenceNotify( object argument )
		{
            try
            {
                SELDALIO.SELDALIOPresenceNotify seldalio = argument as SELDALIO.SELDALIOPresenceNotify;

                if (seldalio == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event PresenceNotify");
                Logger.Info("UI", "===== Notify [" + seldalio.PresenceInfo.UserId + "][" + seldalio.PresenceInfo.DisplayName + "][" + Constant.GetUserStatusText(seldalio.PresenceInfo.Status) + "]");
                Logger.Info("UI", "===========================================================================================");

                // The accepted range here starts at PcOnline rather than PPOnline. Values outside
                // PcOnline to Call_Queued, in enum order, are dropped.
                if (seldalio.PresenceInfo.Status < Data.UserStatus.PcOnline || seldalio.PresenceInfo.Status > Data.UserStatus.Call_Queued)
                {
                    Logger.Info("UI",
                        "===== Presence user [" + seldalio.PresenceInfo.UserId +
                        "] status[" + seldalio.PresenceInfo.Status +
                        "] is invalid status. Skip presence status");
                    return;
                }

                Data.UserInfo oPresenceInfo = seldalio.PresenceInfo;

                // presence 정보를 업데이트 할 사용자 정보를 찾는다
                Data.UserInfo oUserInfo = m_oIntraListManager.GetUserInfo(oPresenceInfo.UserId);
                // A UserId unknown to m_oIntraListManager ends the event without any update.
                if (oUserInfo == null)
                {
                    Logger.Info("UI", "===== [" + oPresenceInfo.UserId + "] is not found. Skip presence status");
                    return;
                }

                // The old DisplayStatus is read before the new status is stored, for the login
                // popup check at the end.
                Data.UserStatus nOldDispStatus = oUserInfo.DisplayStatus;

                // presence 정보를 업데이트 한다
                if (oPresenceInfo.DisplayName.Length > 0)
                {
                    // An empty DisplayName in the notification keeps the name already known. A
                    // null DisplayName would throw on Length.
                    oUserInfo.DisplayName = oPresenceInfo.DisplayName;
                }
                oUserInfo.Status = oPresenceInfo.Status;

                // Example: a Status of Offline with an address in Call_Idle gives PhoneOnline,
                // while a Status of Offline with Call_Unknown stays Offline.
                Data.UserStatus nAddressStatus = oUserInfo.getUserAddressStatus();
                if (nAddressStatus == Data.UserStatus.CallBusy)
                {
                    oUserInfo.DisplayStatus = Data.UserStatus.CallBusy;
                }
                else if (nAddressStatus == Data.UserStatus.Call_Unknown)
                {
                    if (oUserInfo.Status == Data.UserStatus.Offline)
                    {
                        oUserInfo.DisplayStatus = Data.UserStatus.Offline;
                    }
                    else
                    {
                        oUserInfo.DisplayStatus = oUserInfo.Status;
                    }
                }
                else if (nAddressStatus == Data.UserStatus.Call_Idle)
                {
                    if (oUserInfo.Status == Data.UserStatus.Offline)
                    {
                        oUserInfo.DisplayStatus = Data.UserStatus.PhoneOnline;
                    }
                    else if (oUserInfo.Status == Data.UserStatus.PcOnline)
                    {
                        oUserInfo.DisplayStatus = Data.UserStatus.PPOnline;
                    }
                    else
                    {
                        oUserInfo.DisplayStatus = oUserInfo.Status;
                    }
                }
                Logger.Info("UI",
                    "===== Presence Notify [" + oUserInfo.DisplayName + "]["
                    + Constant.GetUserStatusText(oUserInfo.Status)
                    + "][" + Constant.GetUserStatusText(oUserInfo.DisplayStatus) + "]");

                int iNotifyStatus = (int)oUserInfo.DisplayStatus;

                //Index Row 상태 변화
                ChangeStatusTableRow(oUserInfo, m_oTableModelSearch);

                // Name TreeView 상태 변화
                TreeNode oNode;

                for (int i = 0; i < oUserInfo.ReferenceTreeNodes.Count; i++)
                {
                    oNode = (TreeNode)oUserInfo.ReferenceTreeNodes[i];
                    NodeUpdate(oNode, oUserInfo.DisplayName, iNotifyStatus);
                }

                // Monitoring TreeView 상태 변화
                MonitoringItem oMonItem;

                for (int i = 0; i < oUserInfo.ReferenceMonitoringItem.Count; i++)
                {
                    oMonItem = (MonitoringItem)oUserInfo.ReferenceMonitoringItem[i];
                    MonitoringItemUpdate(oMonItem);
                }

                // This check reads DisplayStatus from the incoming PresenceInfo, not the value
                // just derived on oUserInfo. The popup therefore follows the DisplayStatus carried
                // by the notification, compared with the status shown before.
                if ((seldalio.PresenceInfo.DisplayStatus == Data.UserStatus.PcOnline) || (seldalio.PresenceInfo.DisplayStatus == Data.UserStatus.PPOnline))
                {
                    if ((nOldDispStatus == Data.UserStatus.Offline)
                        || (nOldDispStatus == Data.UserStatus.PhoneOnline))
                    {
                        if (m_oAttendantConsoleInfoManager.AlertLogin)
                        {
                            String strItemTitleText = "Login Notify";
                            String strItemContentText = oUserInfo.DisplayName;

                            m_evtNotifyShow objNotifyShow = new m_evtNotifyShow(NotifyWindowShow);
                            this.BeginInvoke(objNotifyShow, new object[] { strItemTitleText, strItemContentText });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
		}
		
		/// <summary>
		/// Stores one page of the all-user presence reply in m_oPresenceListComposer and returns
		/// until UserFilled is true. Once filled, each entry is filtered by status, looked up by
		/// UserId and applied like Event_PresenceNotify: name and status are copied, DisplayStatus
		/// is derived, the call timer starts on entry into CallBusy and the views are refreshed. No
		/// login popup is raised in this bulk pass.
		/// </summary>
		public void Event_AllUserPresence( object argument )
		{
            try
            {
                SELDALIO.SELDALIOPresenceAll seldalio = argument as SELDALIO.SELDALIOPresenceAll;
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event AllUserPresence");
                Logger.Info("UI", "===========================================================================================");

                if (seldalio == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Info("UI", "======= AllUserPresence 정보 성공! ==========");
                Logger.Info("UI", "Presence List = " + seldalio.PresenceList.Count);
                m_oPresenceListComposer.AddUserPresenceList(seldalio.PresenceList,
                    seldalio.CurrentPage,
                    seldalio.TotalPage);

                if (m_oPresenceListComposer.UserFilled == false)
                {
                    return;
                }

                Logger.Info("UI", "======= AllUserPresence 정보 불러오기 완료! ==========");

                ArrayList alList = m_oPresenceListComposer.UserPresenceList;
                for (int i = 0; i < alList.Count; i++)
                {
                    Data.UserInfo oPresenceInfo = (Data.UserInfo)alList[i];

                    Logger.Info("UI",
                        "===== Presence Notify [" + oPresenceInfo.UserId +
                        "][" + oPresenceInfo.DisplayName + "][" + Constant.GetUserStatusText(oPresenceInfo.Status) + "]");

                    // 강제 정상 상태 검사. offline 장비와 PP 버추얼의 경우 PresenceState가 500인 경우가 있기 때문에 
                    if (oPresenceInfo.Status < Data.UserStatus.PcOnline || oPresenceInfo.Status > Data.UserStatus.Call_Queued)
                    {
                        // An out-of-range status skips only this user, and the loop moves to the
                        // next entry.
                        Logger.Info("UI",
                            "===== Presence user [" + oPresenceInfo.UserId +
                            "] status[" + oPresenceInfo.Status +
                            "] is invalid status. Skip presence status");
                        continue;
                    }

                    Data.UserInfo oUserInfo = m_oIntraListManager.GetUserInfo(oPresenceInfo.UserId);


                    // An unknown UserId is only logged, and the else branch keeps the loop going
                    // with the next entry.
                    if (oUserInfo == null)
                    {
                        Logger.Info("UI", "===== [" + oPresenceInfo.UserId + "] is not found. Skip presence status");
                    }
                    else
                    {
                        // presence 정보를 업데이트 한다
                        if (oPresenceInfo.DisplayName.Length > 0)
                        {
                            oUserInfo.DisplayName = oPresenceInfo.DisplayName;
                        }

                        // Here the old DisplayStatus is read after the name update and before
                        // Status is replaced with the reported value.
                        Data.UserStatus nOldDispStatus = oUserInfo.DisplayStatus;
                        oUserInfo.Status = oPresenceInfo.Status;

                        Data.UserStatus nAddressStatus = oUserInfo.getUserAddressStatus();
                        if (nAddressStatus == Data.UserStatus.CallBusy)
                        {
                            oUserInfo.DisplayStatus = Data.UserStatus.CallBusy;
                        }
                        else if (nAddressStatus == Data.UserStatus.Call_Unknown)
                        {
                            if (oUserInfo.Status == Data.UserStatus.Offline)
                            {
                                oUserInfo.DisplayStatus = Data.UserStatus.Offline;
                            }
                            else
                            {
                                oUserInfo.DisplayStatus = oUserInfo.Status;
                            }
                        }
                        else if (nAddressStatus == Data.UserStatus.Call_Idle)
                        {
                            if (oUserInfo.Status == Data.UserStatus.Offline)
                            {
                                oUserInfo.DisplayStatus = Data.UserStatus.PhoneOnline;
                            }
                            else if (oUserInfo.Status == Data.UserStatus.PcOnline)
                            {
                                oUserInfo.DisplayStatus = Data.UserStatus.PPOnline;
                            }
                            else
                            {
                                oUserInfo.DisplayStatus = oUserInfo.Status;
                            }
                        }

                        // The derived status is captured as an int for the tree node updates
                        // below.
                        int iNotifyStatus = (int)oUserInfo.DisplayStatus;

                        //상태 변화시 콜 Start
                        if (nOldDispStatus != Data.UserStatus.CallBusy)
                        {
                            if (oUserInfo.DisplayStatus == Data.UserStatus.CallBusy)
                            {
                                oUserInfo.StartCallTalk();
                            }
                        }
                        //Index Row 상태 변화
                        ChangeStatusTableRow(oUserInfo, m_oTableModelSearch);

                        // Name TreeView 상태 변화
                        TreeNode oNode;
                        for (int j = 0; j < oUserInfo.ReferenceTreeNodes.Count; j++)
                        {
                            oNode = (TreeNode)oUserInfo.ReferenceTreeNodes[j];
                            NodeUpdate(oNode, oUserInfo.DisplayName, iNotifyStatus);
                        }

                        // Monitoring TreeView 상태 변화
                        MonitoringItem oMonItem;

                        for (int j = 0; j < oUserInfo.ReferenceMonitoringItem.Count; j++)
                        {
                            oMonItem = (MonitoringItem)oUserInfo.ReferenceMonitoringItem[j];
                            MonitoringItemUpdate(oMonItem);
                        }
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
