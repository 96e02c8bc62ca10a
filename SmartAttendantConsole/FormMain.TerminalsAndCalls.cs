/*
 * Applies presence updates, tears down the connection sessions, drives terminal and address
 * selection, and draws the call list and soft keys on the main form. Presence events update the
 * user records held by m_oIntraListManager, then refresh every search row, tree node and
 * monitoring item that refers to the user. Picking a terminal rebuilds the address menu; picking
 * an address clears and redraws the call tree. So selection flows from terminal click to
 * LoadAddressList to address click to DisplayCallStatus to DisplaySoftKeyGroup. Most UI-touching
 * methods check InvokeRequired and re-post themselves with BeginInvoke, so session threads can
 * call them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.CallData;

using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace SmartAttendantConsole
{
    /// <summary>
    /// Summary description for FormMain.
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region Event : _presenceInfo

        /// <summary>
        /// Handles one presence notification. Address statuses are pushed to every user sharing
        /// each address. Then the named user's Status is updated, and DisplayStatus is derived from
        /// it combined with the user's aggregated address status. Finally every view showing that
        /// user is refreshed. Most invalid or unknown input is logged and ends the handler without
        /// throwing.
        /// </summary>
        public void Event_PresenceInfo(object argument)
        {
            try
            {
                // The "as" cast yields null for an argument of the wrong type, so a wrong type
                // takes the same null path as a null argument.
                SELDALIOPresenceInfo oSELDALIOPresenceInfo = argument as SELDALIOPresenceInfo;

                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event PresenceInfo");
                Logger.Info("UI", "===========================================================================================");

                if (oSELDALIOPresenceInfo == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                if (oSELDALIOPresenceInfo.PresenceInfo == null)
                {
                    Logger.Info("UI", "PresenceInfo 정보 없음! 이벤트 무시");
                    return;
                }
                
                UserInfo oPresenceInfo = oSELDALIOPresenceInfo.PresenceInfo;

                Logger.Info("UI", "===== Presence Notify ID[" + oPresenceInfo.UserId + "]DisplayName[" + oPresenceInfo.DisplayName + "]Statu[" + Constant.GetUserStatusText(oPresenceInfo.Status) + "]");
                
                // The user-level status must lie between 0 and Call_Idle inclusive. An
                // out-of-range value abandons the whole notification, including the address
                // updates below.
                if (oPresenceInfo.Status < 0 || oPresenceInfo.Status > UserStatus.Call_Idle)
                {
                    Logger.Info("UI", "===== Presence user [" + oPresenceInfo.UserId + "] status[" + oPresenceInfo.Status + "] is invalid status. Skip presence status");
                    return;
                }
                
                if (oPresenceInfo.AddressList.Count > 0)
                {
                    for (int i = 0; i < oPresenceInfo.AddressList.Count; i++)
                    {
                        AddressInfo oAddressInfo = (AddressInfo)oPresenceInfo.AddressList[i];
                        // Address statuses have their own valid range, Call_Unknown through
                        // Call_Queued. A bad entry skips only that address, and the rest are still
                        // applied.
                        if (oAddressInfo.Status < UserStatus.Call_Unknown || oAddressInfo.Status > UserStatus.Call_Queued)
                        {
                            Logger.Info("UI", "===== Presence address [" + oAddressInfo.Address + "] status[" + oAddressInfo.Status + "] is invalid status. Skip presence status");
                            continue;
                        }

                        // One address can map to several users, for example a shared line. Each of
                        // them receives the same address status.
                        ArrayList oArrayTargetUser = m_oIntraListManager.GetAddressUserInfo(oAddressInfo.Address);
                        if (oArrayTargetUser == null)
                        {
                            Logger.Info("UI", "===== [" + oAddressInfo.Address + "] is not found. Skip presence status");
                            continue;
                        }

                        for (int j = 0; j < oArrayTargetUser.Count; j++)
                        {
                            UserInfo oTempUser = (UserInfo)oArrayTargetUser[j];
                            if (oTempUser == null)
                            {
                                Logger.Info("UI", "===== [" + oAddressInfo.Address + "] user[" + j + "] is not found. Skip presence status");
                                continue;
                            }
                            oTempUser.SetUserAddresssStatus(oAddressInfo);						
                        }
                    }
                }

                // Address statuses are applied above even when the user id is empty. Only the
                // user-level update below needs an id to find the record.
                if (oPresenceInfo.UserId == string.Empty)
                {
                    Logger.Info("UI", "===== [" + oPresenceInfo.UserId + "] is empty. Skip presence status");
                    return;
                }

                UserInfo oTargetUser = m_oIntraListManager.GetUserInfo(oPresenceInfo.UserId);
                if (oTargetUser == null)
                {
                    Logger.Info("UI", "===== [" + oPresenceInfo.UserId + "] is not found. Skip presence status");
                    return;
                }

                // The display name is replaced only when the stored name is non-empty. A record
                // whose stored name is empty keeps an empty name here.
                if (oTargetUser.DisplayName.Length > 0)
                {
                    oTargetUser.DisplayName = oPresenceInfo.DisplayName;
                }
				
                // The previous display status is captured before Status changes, so a transition
                // into CallBusy can be detected further down.
                UserStatus enOldDisplayStatus = oTargetUser.DisplayStatus;
                oTargetUser.Status = oPresenceInfo.Status;

                // Derives DisplayStatus from the address aggregate. CallBusy always wins.
                // Call_Unknown uses the user status. Call_Idle turns Offline into PhoneOnline and
                // PcOnline into PPOnline, otherwise it uses the user status. For example, a user
                // reported Offline whose phone address is idle shows PhoneOnline. Any other
                // address status leaves DisplayStatus unchanged.
                UserStatus addressStatus = oTargetUser.getUserAddressStatus();
                if (addressStatus == UserStatus.CallBusy)
                {
                    oTargetUser.DisplayStatus = UserStatus.CallBusy;
                }
                else if(addressStatus == UserStatus.Call_Unknown)
                {
                    if (oTargetUser.Status == UserStatus.Offline)
                    {
                        oTargetUser.DisplayStatus = UserStatus.Offline;
                    }
                    else
                    {
                        oTargetUser.DisplayStatus = oTargetUser.Status;
                    }
                }
                else if (addressStatus == UserStatus.Call_Idle)
                {
                    if (oTargetUser.Status == UserStatus.Offline)
                    {
                        oTargetUser.DisplayStatus = UserStatus.PhoneOnline;
                    }
                    else if (oTargetUser.Status == UserStatus.PcOnline)
                    {
                        oTargetUser.DisplayStatus = UserStatus.PPOnline;
                    }
                    else
                    {
                        oTargetUser.DisplayStatus = oTargetUser.Status;
                    }				    
                }

                Logger.Info("UI", "===== Presence Info [" + oTargetUser.DisplayName + "][" + Constant.GetUserStatusText(oTargetUser.Status) + "][" + Constant.GetUserStatusText(oTargetUser.DisplayStatus) + "]");

                // The numeric value of DisplayStatus is used directly as the image index for tree
                // nodes, so the tree image list must follow the enum order.
                int iImageKey = (int)oTargetUser.DisplayStatus;

                //-----------------------------------------------
                // Check Talking userinfo
                //-----------------------------------------------
                if (enOldDisplayStatus != UserStatus.CallBusy && oTargetUser.DisplayStatus == UserStatus.CallBusy)
                {
                    oTargetUser.StartCallTalk();
                }
                //-----------------------------------------------
                
                // Intra Tab
                {
                    // The search table, each referencing tree node and each monitoring item are
                    // refreshed. Together they are every view this method updates for the user.
                    ChangeStatusTableRow(oTargetUser, m_oTableModelSearch);
                    TreeNode oTreeNode = null;
                    for (int i = 0; i < oTargetUser.ReferenceTreeNodes.Count; i++)
                    {
                        oTreeNode = (TreeNode)oTargetUser.ReferenceTreeNodes[i];
                        NodeUpdate(oTreeNode, oTargetUser.DisplayName, iImageKey);
                    }

                    MonitoringItem oItem = null;
                    for (int i = 0; i < oTargetUser.ReferenceMonitoringItem.Count; i++)
                    {
                        oItem = (MonitoringItem)oTargetUser.ReferenceMonitoringItem[i];

                        MonitoringItemUpdate(oItem);
                    }
                }
             
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region About Login

        #region Init All user info
        /// <summary>
        /// Resets all login state after a logout. Both session event subscriptions are removed
        /// first, so no session callback runs against half-reset state. Then the login flags and
        /// status indicators are cleared, owned forms are closed, and both sessions are closed.
        /// </summary>
        private void InitAfterLogout()
        {
            //-----------------------------------
            // Init Session Event
            //-----------------------------------
            SessionCMEventManager.SessionEvent -= CMSessionEvent;
            SessionPSEventManager.SessionEvent -= PSSessionEvent;

            //-----------------------------------
            // Init Attendant Console Info
            //-----------------------------------
            m_oAttendantConsoleInfoManager.PSLogin = false;
            m_oAttendantConsoleInfoManager.CMLogin = false;
            m_oAttendantConsoleInfoManager.InitUserInfo();

            //-----------------------------------
            // Other
            //-----------------------------------
            m_bIsPSLogging = false;
            m_bIsCMLogging = false;

            //Init Logon Complete flag.
            m_bIsLoginSessionComplete = false;
                                 

            //-----------------------------------
            // Status Change
            //-----------------------------------
            PSStatusChange(false);
            CMStatusChange(false);
           
            //-----------------------------------
            // Close All owned forms
            //-----------------------------------

            for (int i = 0; i < OwnedForms.Length; i++)
            {
                // Each Close is queued with BeginInvoke, so the owned forms close from the message
                // loop after this loop finishes, not while OwnedForms is being walked.
                this.BeginInvoke(new m_evtFrmClose(OwnedForms[i].Close));
            }

            

            // The sessions are closed only after the handlers are detached and the flags are
            // reset.
            SSCPCMSession.CloseSession();
            SSCPPSSession.CloseSession();

            GC.Collect();
        }

        //CM off, PS on
        private void InitAfterCMDisconnect()
        {
            // Handles loss of the CM side only; the PS session and its handler stay in place.
            // Queue calls, park groups and service readiness are cleared before the CM handler is
            // detached and the CM session is closed.
            CMStatusChange(false);            
            //-----------------------------------
            // Init All Data After CM Logout
            //-----------------------------------
            ClearQueueCallInfo();
            
            ClearParkGroupInfo();
            m_oParkGroupListManager.Clear();

            ChangeServiceReady(false);
            
            //-----------------------------------
            // Remove Session Event
            //-----------------------------------
            SessionCMEventManager.SessionEvent -= CMSessionEvent;

            //-----------------------------------
            // Close Session
            //-----------------------------------
            SSCPCMSession.CloseSession();

            GC.Collect();
        }

        //CM On, PS off
        private void InitAfterPSDisconnect()
        {
            // Handles loss of the PS side only; the CM session is untouched. The directory
            // controls are cleared and the PS status is shown offline before the PS handler is
            // removed and the PS session is closed.
            ClearDirectoryListControls();
            PSStatusChange(false);
            
            //-----------------------------------
            // Remove Session Event
            //-----------------------------------
            SessionPSEventManager.SessionEvent -= PSSessionEvent;

            //-----------------------------------
            // Close Session
            //-----------------------------------
            SSCPPSSession.CloseSession();

            GC.Collect();
        }
        #endregion

        #region Get Encrypted Password
        /// <summary>
        /// Returns the MD5 digest of the password as lowercase hex. The password is encoded with
        /// Encoding.Default, the system ANSI code page, so the same non-ASCII password can hash
        /// differently on machines with different code pages.
        /// </summary>
        private string AuthencationStringByMD5(string sPassword)
        {
            byte[] buf;
            System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
            buf = System.Text.Encoding.Default.GetBytes(sPassword);
            byte[] result = md5.ComputeHash(buf);
            string md5Str = "";

            // MD5 always yields 16 bytes, and "{0:x2}" writes each as two zero-padded lowercase
            // hex digits. For example, byte 0x0A becomes "0a", and the whole result is always 32
            // characters.
            for (int i = 0; i < 16; i++)
            {
                byte bt = result[i];
                md5Str += String.Format("{0:x2}", bt);
            }
            return md5Str;
        }
        #endregion

        #endregion

        #region Terminal & Address List

        /// <summary>
        /// Makes the clicked terminal current. It stores the terminal id both as the saved default
        /// and in m_nTerminal, records its device type, and shows its name.
        /// </summary>
        private void m_cmiTerminal_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem oSelectItem = sender as ToolStripMenuItem;
            // The Tag was set to a Terminal in LoadTerminalList. An item without one ends here
            // before any state changes.
            Terminal oTerminal = (Terminal)oSelectItem.Tag;			

            if (oTerminal == null)
            {
                Logger.Info("UI", "oSelectItem Terminal 정보 없음!");
                return;
            }

            oSelectItem.Checked = true;
            m_oAttendantConsoleInfoManager.DefaultTerminalId = oTerminal._id;
            m_nTerminal = oTerminal._id;
            // m_enTerminalType selects which soft-key set SoftKeyManager returns in
            // DisplaySoftKeyGroup.
            this.m_enTerminalType = oTerminal._deviceType;
            m_lbTerminalName.Text = oTerminal._name;

            // Rebuilding the address menu also selects and clicks the first address, so the call
            // tree is redrawn for the new terminal.
            InitAddressList();
            LoadAddressList();
        }

        /// <summary>
        /// Makes the clicked address current on the current terminal. Every address item is
        /// unchecked and the sender is checked, so the menu acts like a radio group.
        /// </summary>
        private void m_cmiAddress_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem oSelectItem = sender as ToolStripMenuItem;

            Terminal oTerminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
            if (oTerminal == null)
            {
                Logger.Info("UI", "Terminal[" + m_nTerminal + "] 정보 없음!");
                return;
            }

            for (int i = 0; i < m_cmsAddress.Items.Count; i++)
            {
                ToolStripMenuItem oItem = (ToolStripMenuItem)m_cmsAddress.Items[i];
                oItem.CheckState = CheckState.Unchecked;
            }

            oSelectItem.CheckState = CheckState.Checked;

            Address oAddress = (Address)oSelectItem.Tag;
            if (oAddress == null)
            {
                Logger.Info("UI", "oSelectItem Address 정보 없음!");
                return;
            }
            // The selection is written back through TerminalManager.updateTerminal, because
            // DisplayCallStatus looks the terminal up again by m_nTerminal instead of using this
            // reference.
            oTerminal.selectAddress(oAddress._address);
            TerminalManager.updateTerminal(oTerminal);

            // The tree is cleared before redrawing, so calls from the previously selected address
            // do not linger. UpdateCallList would otherwise keep nodes it no longer sees.
            InitCallStatus();
            DisplayCallStatus();
        }

        private void InitTerminalList()
        {
            m_cmsTerminal.Items.Clear();
        }

        /// <summary>
        /// Fills the terminal menu from TerminalManager. m_nTerminal must already be set, not -1,
        /// for anything to load. The first terminal then overrides it and becomes the checked
        /// default.
        /// </summary>
        private void LoadTerminalList()
        {
            if (m_nTerminal == -1)
            {
                Logger.Info("UI", "터미널 아이디 없음!");
                return;
            }

            int nTerminalCount = TerminalManager.getTerminalCount();
            for (int i = 0; i < nTerminalCount; i++)
            {
                Terminal oTerminal = TerminalManager.getTerminalByIndex(i);
                ToolStripMenuItem oItem = new ToolStripMenuItem(oTerminal._name);
                if (oTerminal._addressList.Count > 0)
                {
                    // The menu text adds the first address in parentheses. For example, a terminal
                    // named "Desk" whose first address is "1001" shows "Desk(1001)".
                    oItem.Text = oItem.Text + "(" + ((Address)oTerminal._addressList[0])._address +")";
                }
                oItem.Click += new EventHandler(m_cmiTerminal_Click);
                if (i == 0)
                {
                    m_oAttendantConsoleInfoManager.DefaultTerminalId = oTerminal._id;
                    m_nTerminal = oTerminal._id;
                    oItem.CheckState = CheckState.Checked;
                }
                else
                {
                    oItem.CheckState = CheckState.Unchecked;
                }
                oItem.Tag = oTerminal;
                m_cmsTerminal.Items.Add(oItem);
            }

            // Clicking the first item runs m_cmiTerminal_Click, which starts the address-load and
            // call-display chain for that terminal.
            if (m_cmsTerminal.Items.Count > 0)
            {
                ToolStripMenuItem oItem = (ToolStripMenuItem)m_cmsTerminal.Items[0];
                oItem.PerformClick();
            }
        }


        private void InitAddressList()
        {
            m_cmsAddress.Items.Clear();
        }

        /// <summary>
        /// Fills the address menu for the terminal in m_nTerminal. The first address is
        /// preselected, and its item is then clicked, so the handler redraws the calls.
        /// </summary>
        private void LoadAddressList()
        {
            if (m_nTerminal == -1)
            {
                Logger.Info("UI", "터미널 아이디 없음!");
                return;
            }

            Terminal oTerminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);

            if (oTerminal == null)
            {
                Logger.Info("UI", "터미널 정보 없음!");
                return;
            }

            int nAddressCount = oTerminal.getAddressCount();

            for (int i = 0; i < nAddressCount; i++)
            {
                Address oAddress = oTerminal.getAddressByIndex(i);
                ToolStripMenuItem oItem = new ToolStripMenuItem(oAddress._address);
                oItem.Click += new EventHandler(m_cmiAddress_Click);
                if (i == 0)
                {
                    // The first address is selected on the terminal object before the menu click,
                    // so a selection exists even before m_cmiAddress_Click stores one.
                    oTerminal.selectAddress(oAddress._address);
                }
                oItem.Tag = oAddress;
                m_cmsAddress.Items.Add(oItem);
            }

            if (m_cmsAddress.Items.Count > 0)
            {
                ToolStripMenuItem oItem = (ToolStripMenuItem)m_cmsAddress.Items[0];
                oItem.PerformClick();
            }

            // Runs after PerformClick, so the terminal object fetched at the top of this method is
            // the last one stored.
            TerminalManager.updateTerminal(oTerminal);

        }
        #endregion

        #region Display Call Operation

        private void InitCallStatus()
        {
            m_tvCallList.Nodes.Clear();
        }

        /// <summary>
        /// Redraws the call tree and soft keys for the selected address of the current terminal.
        /// When called from another thread, it re-posts itself to the UI thread.
        /// </summary>
        private void DisplayCallStatus()
        {
            if (!InvokeRequired)
            {

                // 아이디를 토대로 Term 찾기
                Terminal oTerminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                if (oTerminal == null)
                {
                    Logger.Info("UI", "Terminal 정보 없음!");
                    return;
                }

                // Both lookups must succeed. Otherwise the tree is left exactly as it was, apart
                // from the log entry.
                Address oAddress = oTerminal.getAddressByAddress(oTerminal._selectedAddress);
                if (oAddress == null)
                {
                    Logger.Info("UI", "Address[" + oTerminal._selectedAddress + "] 정보 없음!");
                    return;
                }

                m_lblAddress.Text = oAddress._address.ToString();
               
                // 콜정보 초기화
                if (oAddress.getCallCount() == 0)
                {
                    ClearCallList();
                    m_lbCallTime.Tag = null;
                    Logger.Info("UI", "Call Clear..");
                    HideIndicator();

                    //Call 이 없으면 다이얼 이벤트 발생(Del, ~)
                    DisplaySoftKeyGroup(0, (int)SoftKeyGroupType.Group_Dial);
                
                    return;
                }

                //선택한 콜정보 출력
                Call oCurrentCall = oAddress.getCallByCallId(oAddress._selectedCall);

                //선택한 정보가 없으면 첫번째 Call 자동선택
                if (oCurrentCall == null)
                {
                    Call oCall1 =oAddress.getCallByIndex(0);
                    oAddress.selectCall(oCall1._callId);
                 
                    oTerminal.updateAddress(oAddress);
                    TerminalManager.updateTerminal(oTerminal);


                    int callSoftGroup1 = oCall1.getSelectedSoftKeyGroup();
                    DisplaySoftKeyGroup(oCall1._callId, callSoftGroup1);

                }
                else
                {
                    int callSoftGroup2 = oCurrentCall.getSelectedSoftKeyGroup();
                    DisplaySoftKeyGroup(oCurrentCall._callId, callSoftGroup2);

                }

                
                // Every call on the address is added or updated in the tree, whether or not it is
                // selected.
                for (int i = 0; i < oAddress._callList.Count; i++)
                {
                    Call oCall = oAddress.getCallByIndex(i);

                    //콜셋 콜상태 Display=============================
                    string sCallState = "";
                    string sName = "";
                    int stateImageIndex = 0;

                    stateImageIndex = GetCallStateImage(oCall._callState);
                    sCallState = GetCallStateName(oCall._callState);
                    sName = GetCallerName(oCall);

                    // Only the selected call, and only when it is connected, puts its talk time
                    // into m_lbCallTime.Tag.
                    if (oCall._callId == oAddress._selectedCall)
                    {
                        if (oCall._callState == CallState.ConnectedState)
                        {
                            m_lbCallTime.Tag = oCall.getTalkTime();
                        }
                        Logger.Info("UI", "stateImageIndex [" + stateImageIndex + "]");
                    }
                    
                    //Call상태 리스트 갱신
                    UpdateCallList(sCallState, sName, stateImageIndex, oCall);
                }



            }
            else
            {
                BeginInvoke(new m_evtDisplayCallStatus(DisplayCallStatus));
            }
        }

        /// <summary>
        /// Removes the first tree node whose Call tag has the given id. If no node matches, nothing
        /// happens. BeginUpdate and EndUpdate suppress repainting during the scan.
        /// </summary>
        private void RemoveDisconnectCallList(int nCallId)
        {
            if (!InvokeRequired)
            {
                m_tvCallList.BeginUpdate();
                for (int i = 0; i < m_tvCallList.Nodes.Count; i++)
                {
                    Call oCall = (Call)m_tvCallList.Nodes[i].Tag;
                    // Every node's Tag is expected to be a Call, as set in UpdateCallList.
                    if (oCall._callId == nCallId)
                    {
                        m_tvCallList.Nodes[i].Remove();
                        break;
                    }
                }
                m_tvCallList.EndUpdate();
            }
            else
            {
                m_evtRemoveDisconnectCallNode evtRemoveDisconnectCallNode = new m_evtRemoveDisconnectCallNode(RemoveDisconnectCallList);
                this.BeginInvoke(evtRemoveDisconnectCallNode, new object[] { nCallId });
            }
        }

        /// <summary>
        /// Adds or updates the tree node for one call, matched by call id. The text is the state
        /// label and the caller name joined by a space. For example, "Talk" and "Desk[1001]" give
        /// "Talk Desk[1001]".
        /// </summary>
        private void UpdateCallList(string state, string name, int stateImageIndex, Call oCall)
        {
            if (!InvokeRequired)
            {
                m_tvCallList.BeginUpdate();
                if (m_tvCallList.Nodes.Count > 0)
                {
                    TreeNode oFindNode = null;
                    for (int i = 0; i < m_tvCallList.Nodes.Count; i++)
                    {
                        Call oTempCall = (Call)m_tvCallList.Nodes[i].Tag;
                        if (oTempCall._callId == oCall._callId)
                        {
                            oFindNode = m_tvCallList.Nodes[i];
                            break;
                        }
                    }

                    // A match refreshes the text, both image indexes and the Tag, so the node
                    // always holds the latest Call object.
                    if (oFindNode != null)
                    {
                        oFindNode.Text = state + " " + name;
                        oFindNode.SelectedImageIndex = stateImageIndex;
                        oFindNode.ImageIndex = stateImageIndex;
                        oFindNode.Tag = oCall;
                    }
                    else
                    {
                        TreeNode tnCall = new TreeNode(state + " " + name, stateImageIndex, stateImageIndex);
                        tnCall.Tag = oCall;
                        m_tvCallList.Nodes.Add(tnCall);
                    }
                }
                else
                {
                    TreeNode tnCall = new TreeNode(state + " " + name, stateImageIndex, stateImageIndex);
                    tnCall.Tag = oCall;
                    m_tvCallList.Nodes.Add(tnCall);
                }
                m_tvCallList.EndUpdate();
            }
            else
            {
                m_evtUpdateBroker evtUpdateBroker = new m_evtUpdateBroker(UpdateCallList);
                // The arguments are packed in the delegate's parameter order so the re-posted call
                // rebuilds the same update on the UI thread.
                this.BeginInvoke(evtUpdateBroker, new object[] { state, name, stateImageIndex, oCall });
            }

        }


        /// <summary>
        /// Empties the call tree on the UI thread, re-posting itself if needed.
        /// </summary>
        private void ClearCallList()
        {
            if (!InvokeRequired)
            {
                m_tvCallList.BeginUpdate();
                this.m_tvCallList.Nodes.Clear();
                m_tvCallList.EndUpdate();
            }
            else
            {
                BeginInvoke(new m_evtFrmNoneArguemnt(ClearCallList));
            }
        }

        /// <summary>
        /// Hides the six call indicator images on the UI thread: floor, audio mute, video mute,
        /// audience, audience count and party count.
        /// </summary>
        private void HideIndicator()
        {
            if (!InvokeRequired)
            {
                m_pbFloor.Visible = false;
                m_pbAudioMute.Visible = false;
                m_pbVideoMute.Visible = false;
                m_pbAudience.Visible = false;
                m_pbAudienceCount.Visible = false;
                m_pbAudioPartyCount.Visible = false;
            }
            else
            {
                this.BeginInvoke(new m_evtFrmNoneArguemnt(HideIndicator));
            }
        }


        /// <summary>
        /// Maps a call state to a tree image index by subtracting one, so a state with numeric
        /// value n uses image n-1. The image list must follow the CallState enum order starting at
        /// its value 1.
        /// </summary>
        private int GetCallStateImage(CallState callState)
        {
            return ((int)callState - 1);
        }

        /// <summary>
        /// Gives the short label shown in the call tree. RingBackState and ProceedState both show
        /// "Dial". States not listed return an empty string.
        /// </summary>
        private string GetCallStateName(CallState callState)
        {
            string strCallState = "";

            switch (callState)
            {
                case CallState.OffHookState:
                    strCallState = "_";
                    break;
                case CallState.OnHookState:
                    strCallState = "Disconnect";
                    break;
                case CallState.RingBackState:
                    strCallState = "Dial";
                    break;
                case CallState.RingingState:
                    strCallState = "Ring";
                    break;
                case CallState.ConnectedState:
                    strCallState = "Talk";
                    break;
                case CallState.BusyState:
                    strCallState = "Busy";
                    break;
                case CallState.HoldState:
                    strCallState = "Held";
                    break;
                case CallState.CallWaitingState:
                    strCallState = "Wait";
                    break;
                case CallState.CallParkState:
                    strCallState = "Park";
                    break;
                case CallState.ProceedState:
                    strCallState = "Dial";
                    break;
                case CallState.ConnectedWithConferenceState:
                    strCallState = "Conf";
                    break;
                default:
                    break;
            }

            return strCallState;
        }

        /// <summary>
        /// Reports whether a call state should be skipped. The states that return false are exactly
        /// the eleven that GetCallStateName gives a label. Congestion, transfer, remote multiline,
        /// invalid number, terminated, pickup and holded states return true.
        /// </summary>
        private bool isSkipCallState(CallState callState)
        {
            // Starts as true, so any state not listed in the switch counts as skipped.
            bool isSkip = true;

            switch (callState)
            {
                case CallState.OffHookState:
                    isSkip = false;
                    break;
                case CallState.OnHookState:
                    isSkip = false;
                    break;
                case CallState.RingBackState:
                    isSkip = false;
                    break;
                case CallState.RingingState:
                    isSkip = false;
                    break;
                case CallState.ConnectedState:
                    isSkip = false;
                    break;
                case CallState.BusyState:
                    isSkip = false;
                    break;
                case CallState.CongestionState:
                    isSkip = true;
                    break;
                case CallState.HoldState:
                    isSkip = false;
                    break;
                case CallState.CallWaitingState:
                    isSkip = false;
                    break;
                case CallState.CallTransferState:
                    isSkip = true;
                    break;
                case CallState.CallParkState:
                    isSkip = false;
                    break;
                case CallState.ProceedState:
                    isSkip = false;
                    break;					
                case CallState.CallRemoteMultilineState:
                    isSkip = true;
                    break;
                case CallState.InvalidNumberState:
                    isSkip = true;
                    break;					
                case CallState.TerminatedState:
                    isSkip = true;
                    break;
                case CallState.CallPickUpState:
                    isSkip = true;
                    break;
                case CallState.HoldedState:
                    isSkip = true;
                    break;
                case CallState.ConnectedWithConferenceState:
                    isSkip = false;
                    break;
                default:
                    break;
            }

            return isSkip;
        }

        /// <summary>
        /// Picks the other party's identity for display. Outbound calls show the callee, and every
        /// other call type shows the caller. A known name is shown with the address in brackets,
        /// for example "Desk[1001]"; otherwise only the address is shown.
        /// </summary>
        private string GetCallerName(Call oCall)
        {
            string sName = "";

            if (oCall._callType == CallType.OutBound)
            {
                if (oCall._calleeName.Length != 0)
                {
                    sName = oCall._calleeName + "[" + oCall._calleeAddress + "]";
                }
                else
                {
                    sName = oCall._calleeAddress;
                }
            }
            else
            {
                if (oCall._callingName.Length != 0)
                {
                    sName = oCall._callingName + "[" + oCall._callingAddress + "]";
                }
                else
                {
                    sName = oCall._callingAddress;
                }
            }

            return sName;
        }
        #endregion

        #region Change Terminal status

        /// <summary>
        /// chageStatus
        /// </summary>
        /// <param name="status"></param>
        private void SetTerminalStatus(bool status)
        {
            // Applies the terminal status on the UI thread. True enables the terminal controls and
            // shows image 1 of m_imgListTerminalStatus; false disables them and shows image 0.
            if (!InvokeRequired)
            {
                if (status == true)
                {
                    ChangeTerminalStatus(status);
                    this.m_pbTerminalStatus.Image = this.m_imgListTerminalStatus.Images[1];

                }
                else
                {
                    ChangeTerminalStatus(status);
                    this.m_pbTerminalStatus.Image = this.m_imgListTerminalStatus.Images[0];
                }

            }
            else
            {
                m_evtSetTerminalStatus evtSetTerminalStatus = new m_evtSetTerminalStatus(SetTerminalStatus);
                this.BeginInvoke(evtSetTerminalStatus, new object[] { status });
            }

        }

        /// <summary>
        /// ChangeTerminalStatus
        /// </summary>
        /// <param name="status"></param>
        private void ChangeTerminalStatus(bool status)
        {
            // Enables or disables, together, the bottom soft-key panel, the terminal panel and the
            // address selection button.
            if (status)
            {
                this.m_pnlBottomBottom.Enabled = true;
                this.m_pnlTerminal.Enabled = true;
                this.m_btnSelectAddress.Enabled = true;
            }
            else
            {
                this.m_pnlBottomBottom.Enabled = false;
                this.m_pnlTerminal.Enabled = false;
                this.m_btnSelectAddress.Enabled = false;
            }
        }
        #endregion

        #region Displays SoftKeys

        private void m_pnlBottomBottomCenter_SizeChanged(object sender, EventArgs e)
        {
            ChangeSoftKeyLocationAndSize();
        }

        /// <summary>
        /// Lays out the seven soft-key buttons in one row at equal width. Eighty pixels are
        /// reserved for eight 10-pixel gaps and the rest is split seven ways. For example, a
        /// 780-pixel panel gives 100-pixel buttons starting at x = 10, 120, 230 and so on up to
        /// 670, ending at 770. The vertical positions are left unchanged.
        /// </summary>
        private void ChangeSoftKeyLocationAndSize()
        {
            int width = m_pnlBottomBottomCenter.Width;

            // Integer division drops the remainder, so up to 6 extra pixels are left at the right
            // edge.
            int nButtonWidth = (width - 80) / 7;

            this.m_btnF1.Location = new Point(10, this.m_btnF1.Location.Y);
            this.m_btnF2.Location = new Point(this.m_btnF1.Location.X + nButtonWidth + 10, this.m_btnF2.Location.Y);
            this.m_btnF3.Location = new Point(this.m_btnF2.Location.X + nButtonWidth + 10, this.m_btnF3.Location.Y);
            this.m_btnF4.Location = new Point(this.m_btnF3.Location.X + nButtonWidth + 10, this.m_btnF4.Location.Y);
            this.m_btnF5.Location = new Point(this.m_btnF4.Location.X + nButtonWidth + 10, this.m_btnF5.Location.Y);
            this.m_btnF6.Location = new Point(this.m_btnF5.Location.X + nButtonWidth + 10, this.m_btnF6.Location.Y);
            this.m_btnF7.Location = new Point(this.m_btnF6.Location.X + nButtonWidth + 10, this.m_btnF7.Location.Y);

            this.m_btnF1.Width = nButtonWidth;
            this.m_btnF2.Width = nButtonWidth;
            this.m_btnF3.Width = nButtonWidth;
            this.m_btnF4.Width = nButtonWidth;
            this.m_btnF5.Width = nButtonWidth;
            this.m_btnF6.Width = nButtonWidth;
            this.m_btnF7.Width = nButtonWidth;
        }


        /// <summary>
        /// Blanks, disables and hides all seven soft keys, then moves focus to the dial button. If
        /// the current terminal is found, the terminal controls are left enabled whether or not it
        /// is running. If it is not found, their state is left unchanged.
        /// </summary>
        private void InitSoftKeyBtn()
        {
            if (!InvokeRequired)
            {
                m_btnF1.Text = "";
                m_btnF1.Tag = null;
                m_btnF1.Enabled = false;
                m_btnF1.Visible = false;

                m_btnF2.Text = "";
                m_btnF2.Tag = null;
                m_btnF2.Enabled = false;
                m_btnF2.Visible = false;

                m_btnF3.Text = "";
                m_btnF3.Tag = null;
                m_btnF3.Enabled = false;
                m_btnF3.Visible = false;

                m_btnF4.Text = "";
                m_btnF4.Tag = null;
                m_btnF4.Enabled = false;
                m_btnF4.Visible = false;

                m_btnF5.Text = "";
                m_btnF5.Tag = null;
                m_btnF5.Enabled = false;
                m_btnF5.Visible = false;

                m_btnF6.Text = "";
                m_btnF6.Tag = null;
                m_btnF6.Enabled = false;
                m_btnF6.Visible = false;

                m_btnF7.Text = "";
                m_btnF7.Tag = null;
                m_btnF7.Enabled = false;
                m_btnF7.Visible = false;

                m_btnDial.Focus();

                Terminal oTerminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                if(oTerminal == null)
                {
                    Logger.Info("UI", "==== Terminal[" + m_nTerminal + "] is not exist");
                    return;
                }

                if (oTerminal._isRunning)
                {
                    ChangeTerminalStatus(true);
                }
                else
                {
                    ChangeTerminalStatus(true);
                }
            }
            else
            {
                this.BeginInvoke(new m_evtFrmNoneArguemnt(InitSoftKeyBtn));
            }
        }

        /// <summary>
        /// Redraws only the dial soft keys, and only when the selected address has no calls.
        /// Setting m_oCurrentSoftKeyGroup to null first defeats the same-group check in
        /// DisplaySoftKeyGroup, so newly received soft-key definitions are drawn even if the group
        /// id did not change.
        /// </summary>
        public void DisplaySoftKey()
        {
            if (!InvokeRequired)
            {
                // 아이디를 토대로 Term 찾기
                Terminal oTerminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);

                // 정보 없으면 rerturn.
                if (oTerminal == null)
                {
                    Logger.Info("UI", "Terminal 정보 없음!");
                    return;
                }

                // An unknown terminal or address leaves the soft keys as they are.
                Address oAddress = oTerminal.getAddressByAddress(oTerminal._selectedAddress);
                if (oAddress == null)
                {
                    Logger.Info("UI", "Address [" + oTerminal._selectedAddress + "] 정보 없음!");
                    return;
                }
                
                //Call 이 없으면 다이얼키만 그린다.
                if (oAddress.getCallCount() == 0)
                {					
                    // 새로 받은 소프트키와 설명으로 다시 그린다.
                    m_oCurrentSoftKeyGroup = null;
                    DisplaySoftKeyGroup(0, (int)SoftKeyGroupType.Group_Dial);
                }

            }
            else
            {
                this.BeginInvoke(new m_evtDrawSoftKeyBtn(DisplaySoftKey));
            }
		}

        /// <summary>
        /// Looks up the soft-key group for the current terminal type and draws it for the given
        /// call. If the group is unknown, nothing changes.
        /// </summary>
        private void DisplaySoftKeyGroup(int callId, int softKeyGroup)
        {
            CallData.SoftKeyGroup oSoftKeyGroup = SoftKeyManager.getSoftKey((int)m_enTerminalType, softKeyGroup);

            if (oSoftKeyGroup == null)
            {
                Logger.Warn("UI", "SoftKeyGroup information is not exist! terminalType[" + m_enTerminalType + "] group[" + softKeyGroup + "]");
                
                return;
            }
            // Redrawing is skipped when the same call already shows the same group id. This check
            // is why DisplaySoftKey clears m_oCurrentSoftKeyGroup when it wants a forced redraw.
            if (m_oCurrentSoftKeyGroup != null && m_nCurrentCall == callId && m_oCurrentSoftKeyGroup._groupId == oSoftKeyGroup._groupId)
            {
                Logger.Warn("UI", "[UI] Skip SoftKey Display . Call[" + callId + "] SoftKeyGroup ID[" + oSoftKeyGroup._groupId + "]");
                return;
            }
            // The tracking fields are updated before drawing, so the next call with the same call
            // and group is recognised as a repeat.
            m_nCurrentCall = callId;
            m_oCurrentSoftKeyGroup = oSoftKeyGroup;

            // All seven buttons are cleared first, so a group with fewer keys leaves no stale
            // labels or tags from the previous group.
            InitSoftKeyBtn();

            int nSoftKeyCount = oSoftKeyGroup._softKeyGroup.Count;
            // Only F1 to F7 exist. A group with more than seven keys goes to the drawing routine
            // for oversized groups, and seven or fewer go to the direct one.
            if (nSoftKeyCount > 7)
            {
                DrawSoftKeyMoreThenButton(callId, oSoftKeyGroup);
            }
            else
            {
                DrawSoftKeyLessThenButton(callId, oSoftKeyGroup);
            }
        }

        #endregion
    }   
 }
