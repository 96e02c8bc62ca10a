/*
 * Draws one user's tile on the monitoring board, with status, call-direction and phone-type icons
 * plus name and number labels, and changes its background with how long a call has run. The
 * constructor stores the user and the image lists and draws the first view through
 * DisplayUserStatus. InitializeBackground must come next: it supplies the board and the info
 * manager and starts the 1000 ms timer, whose ticks re-sort talk time into idle or three busy
 * levels. ChangeStatusBackground keeps the current level and focus flag as shared state and
 * redraws only when one of them changes. Mouse events change focus and the tooltip, clicks go to
 * the board, and a dropped call is redirected to this user's first address.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Data;
using System.Collections;

namespace SmartAttendantConsole
{
    /// <summary>
    /// 모니터링 보드에서 쓰여지는 모니터링 각 아이템
    /// </summary>
    public partial class MonitoringItem : UserControl
    {
         /// <summary>
         /// The icon lists are read in blocks, one per monitoring level: status icons in blocks of
         /// 9 (offsets 0, 9, 18, 27), call-type icons in blocks of 2 (0, 2, 4, 6) and phone-type
         /// icons in blocks of 3 (0, 3, 6, 9), so each list must hold at least four such blocks.
         /// </summary>
         ImageList m_ImgListStatus;                      // 상태에 따른 이미지 리스트
         ImageList m_ImgListCallType;                    // Call Type에 따른 이미지 리스트
         ImageList m_ImgListPhoneType;                   // Phone Type에 따른 이미지 리스트
         /// <summary>
         /// Both background lists are indexed directly by (int)MonitoringStatus, so each needs one
         /// image for every status value that ChangeStatusBackground draws.
         /// </summary>
         ImageList m_ImgListMonitoringStatusFocused;     // Monitoring Focused 상태 ImageList
         ImageList m_ImgListMonitoringStatus;            // Monitoring 상태 ImageList

        /// <summary>
        /// Together with m_enMonitoringStatus this is the cache that ChangeStatusBackground
        /// compares against. Both start at their type defaults, so a first call whose arguments
        /// equal those defaults redraws nothing.
        /// </summary>
        bool m_isFocused;                                                       // 마우스 Focused 여부
        MonitoringStatus m_enMonitoringStatus;                                  // 현재 모니터링 상태
        /// <summary>
        /// Null until InitializeBackground runs; while it is null, mouse-down events on the tile
        /// are dropped.
        /// </summary>
        MonitoringBoardFrm m_oMonitoringBoardFrm;                               // 모니터링 보드
        /// <summary>
        /// Holds the two talk-time thresholds; DisplayUserCallStatus returns early while it is
        /// null.
        /// </summary>
        AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;             // Attendant Info Manager

        /// <summary>
        /// 넘어온 인자로 Contructor
        /// </summary>
        /// <param name="oUserInfo"></param>
        /// <param name="oImgListStatus"></param>
        /// <param name="oImgListCall"></param>
        /// <param name="oImgListPhone"></param>
        public MonitoringItem(UserInfo oUserInfo, string sGroupId, ImageList oImgListStatus, ImageList oImgListCall, ImageList oImgListPhone, ImageList oImgListMonitoringStatusFocused, ImageList oImgListMonitoringStatus)
        {
            // Must come first, because it creates the picture boxes, labels, tooltip and timer
            // that every later call here uses.
            InitializeComponent();

            m_oUserInfo = oUserInfo;
            m_sGroupId = sGroupId;
            m_ImgListStatus = oImgListStatus;
            m_ImgListCallType = oImgListCall;
            m_ImgListPhoneType = oImgListPhone;
            m_ImgListMonitoringStatusFocused = oImgListMonitoringStatusFocused;
            m_ImgListMonitoringStatus = oImgListMonitoringStatus;

            // Runs before InitializeBackground, so the timer is still off and only the icons and
            // labels show the user's state at this point.
            DisplayUserStatus();
        }

        /// <summary>
        /// UserInformation
        /// </summary>
        UserInfo m_oUserInfo = null;
        /// <summary>
        /// The setter only swaps the reference; nothing is redrawn until DisplayUserStatus or the
        /// next timer tick reads the new object.
        /// </summary>
        public UserInfo UserInfo
        {
            get { return m_oUserInfo; }
            set { m_oUserInfo = value; }
        }
        
        /// <summary>
        /// group Id
        /// </summary>
        string m_sGroupId = string.Empty;
        /// <summary>
        /// Stored and returned only; nothing else in this control reads it.
        /// </summary>
        public string GroupId
        {
            get { return m_sGroupId; }
            set { m_sGroupId = value;}
        }
 
        /// <summary>
        /// 모니터링 모드 초기(Status 갱신 시간, 마우스 우선 체크 여부, BackGound 모드)
        /// </summary>
        /// <returns></returns>
        public void InitializeBackground(MonitoringBoardFrm oMonitoringBoardFrm, AttendantConsoleInfoManager oAttendantConsoleInfoManager)
        {
            // Clears focus so the next redraw uses the unfocused background set.
            m_isFocused = false;
            m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
            m_oMonitoringBoardFrm = oMonitoringBoardFrm;

            // Draws the talk-time background at once instead of waiting for the first tick, 1000
            // ms later.
            DisplayUserCallStatus();

            m_timerStatus.Enabled = true;
        }

        /// <summary>
        /// 마우스 Focused를 바꾸고 이미지를 갱신한다.
        /// </summary>
        public void ChangeFocused(bool isFocused)
        {
            // Passes the cached level, so only a focus change can start a redraw here.
            ChangeStatusBackground(isFocused, m_enMonitoringStatus);
        } // end of ChangeStatusImage

        /// <summary>
        /// 사용자 Busy 시간을 검사 한다.
        /// </summary>
        public void DisplayUserCallStatus()
        {
            // Checks happen in order: missing user, then missing manager (that is, before
            // InitializeBackground), then non-busy status, which always maps to Idle.
            if (m_oUserInfo == null)
            {
                Logger.Info("UI", "사용자 정보가 존재하지 않습니다.");
                return;
            } // end of if

            if (m_oAttendantConsoleInfoManager == null)
            {
                Logger.Info("UI", "Attendant Info Manager 정보가 존재하지 않습니다.");
                return;
            } // end of if

            if (m_oUserInfo.DisplayStatus != UserStatus.CallBusy)
            { 
                ChangeStatusBackground(m_isFocused, MonitoringStatus.Idle);
                return;
            } // end of if

            // The talk time is compared with the thresholds as given, in the same units. With a
            // normal limit of 60 and a warning limit of 120: 60 gives Busy_Normal, 61 to 119 give
            // Busy_Alert, and 120 or more give Busy_Warning. If the warning limit is not above the
            // normal limit, the middle band is empty and anything above normal becomes
            // Busy_Warning.
            long lTalkingTime = m_oUserInfo.CallTalkElapseTime;

            // 일반
            if (lTalkingTime <= m_oAttendantConsoleInfoManager.MonitoringBusyNormalTime)
            {
                ChangeStatusBackground(m_isFocused, MonitoringStatus.Busy_Normal);
                return;
            } // end of if

            // 주의
            if (lTalkingTime > m_oAttendantConsoleInfoManager.MonitoringBusyNormalTime && lTalkingTime < m_oAttendantConsoleInfoManager.MonitoringBusyWarningTime)
            {
                ChangeStatusBackground(m_isFocused, MonitoringStatus.Busy_Alert);
                return;
            } // end of if

            // 경고
            if (lTalkingTime >= m_oAttendantConsoleInfoManager.MonitoringBusyWarningTime)
            {
                // Any busy value that reaches this point is at least the warning limit, so every
                // busy user gets one of the three levels.
                ChangeStatusBackground(m_isFocused, MonitoringStatus.Busy_Warning);
                return;
            } // end of if
        } // end of DisplayUserCallStatus

        /// <summary>
        /// 모니터링 아이템의 상태를 바꾼다.
        /// </summary>
        /// <param name="isFocused"></param>
        /// <param name="enMonitoringStatus"></param>
        public void ChangeStatusBackground(bool isFocused, MonitoringStatus enMonitoringStatus)
        {
            // The four branches differ only in their icon offsets; a status other than these four
            // changes nothing. A branch redraws only when the level or focus differs from the
            // cache, so a changed CallType or DisplayStatus with the same level and focus leaves
            // the old icons on screen. That is why DisplayUserStatus sets the icons itself.
            int nCallIndex = 0;

            // 유휴 상태
            if (enMonitoringStatus == MonitoringStatus.Idle)
            {
                // 다르면 아이템을 갱신한다.
                if (m_enMonitoringStatus != enMonitoringStatus || m_isFocused != isFocused)
                {
                    // 값을 저장한다.
                    m_isFocused = isFocused;
                    // The cache is updated before drawing, so the background below reads the new
                    // level.
                    m_enMonitoringStatus = enMonitoringStatus;

                    // Call Type
                    if (m_oUserInfo.CallType == CallType.InBound || m_oUserInfo.CallType == CallType.Forward || m_oUserInfo.CallType == CallType.Pickup || m_oUserInfo.CallType == CallType.Absence || m_oUserInfo.CallType == CallType.Internal)
                        nCallIndex = 0;
                    else
                        nCallIndex = 1;

                    // Image 갱신
                    m_pbStatus.Image = m_ImgListStatus.Images[(int)m_oUserInfo.DisplayStatus];
                    // Index 0 covers inbound-like types (InBound, Forward, Pickup, Absence,
                    // Internal) and 1 covers all others; each branch adds its block offset to it.
                    m_pbCallType.Image = m_ImgListCallType.Images[nCallIndex];
                    m_pbPhoneType.Image = m_ImgListPhoneType.Images[(int)m_oUserInfo.PhoneType];

                    // Background 갱신
                    if (isFocused == true)
                        this.BackgroundImage = m_ImgListMonitoringStatusFocused.Images[(int)m_enMonitoringStatus];
                    else
                        this.BackgroundImage = m_ImgListMonitoringStatus.Images[(int)m_enMonitoringStatus];
                } // end of if
            } // end of if
            else if (enMonitoringStatus == MonitoringStatus.Busy_Normal)
            {
                // 다르면 아이템을 갱신한다.
                if (m_enMonitoringStatus != enMonitoringStatus || m_isFocused != isFocused)
                {
                    // 값을 저장한다.
                    m_isFocused = isFocused;
                    m_enMonitoringStatus = enMonitoringStatus;

                    // Call Type
                    if (m_oUserInfo.CallType == CallType.InBound || m_oUserInfo.CallType == CallType.Forward || m_oUserInfo.CallType == CallType.Pickup || m_oUserInfo.CallType == CallType.Absence || m_oUserInfo.CallType == CallType.Internal)
                        nCallIndex = 0;
                    else
                        nCallIndex = 1;

                    // Image 갱신
                    m_pbStatus.Image = m_ImgListStatus.Images[(int)m_oUserInfo.DisplayStatus + 9];          // 상태는 9개 다음부터
                    // Example: with Busy_Normal, an outbound call and PhoneType value 1, the
                    // images used are status DisplayStatus+9, call type 1+2=3 and phone 1+3=4.
                    m_pbCallType.Image = m_ImgListCallType.Images[nCallIndex + 2];                          // Call Type는 2개 다음부터
                    m_pbPhoneType.Image = m_ImgListPhoneType.Images[(int)m_oUserInfo.PhoneType + 3];        // 전화기는 3개 다음부터

                    // Background 갱신
                    if (isFocused == true)
                        this.BackgroundImage = m_ImgListMonitoringStatusFocused.Images[(int)m_enMonitoringStatus];
                    else
                        this.BackgroundImage = m_ImgListMonitoringStatus.Images[(int)m_enMonitoringStatus];
                } // end of if
            } // end of if
            else if (enMonitoringStatus == MonitoringStatus.Busy_Alert)
            {
                // 다르면 아이템을 갱신한다.
                if (m_enMonitoringStatus != enMonitoringStatus || m_isFocused != isFocused)
                {
                    // 값을 저장한다.
                    m_isFocused = isFocused;
                    m_enMonitoringStatus = enMonitoringStatus;

                    // Call Type
                    if (m_oUserInfo.CallType == CallType.InBound || m_oUserInfo.CallType == CallType.Forward || m_oUserInfo.CallType == CallType.Pickup || m_oUserInfo.CallType == CallType.Absence || m_oUserInfo.CallType == CallType.Internal)
                        nCallIndex = 0;
                    else
                        nCallIndex = 1;

                    // Image 갱신
                    m_pbStatus.Image = m_ImgListStatus.Images[(int)m_oUserInfo.DisplayStatus + 18];         // 상태는 18개 다음부터
                    // Example: with Busy_Alert, an inbound call and PhoneType 0, the call-type
                    // image is 0+4=4 and the phone image is 0+6=6.
                    m_pbCallType.Image = m_ImgListCallType.Images[nCallIndex + 4];                          // Call Type는 4개 다음부터
                    m_pbPhoneType.Image = m_ImgListPhoneType.Images[(int)m_oUserInfo.PhoneType + 6];        // 전화기는 6개 다음부터

                    // Background 갱신
                    if (isFocused == true)
                        this.BackgroundImage = m_ImgListMonitoringStatusFocused.Images[(int)m_enMonitoringStatus];
                    else
                        this.BackgroundImage = m_ImgListMonitoringStatus.Images[(int)m_enMonitoringStatus];
                } // end of if
            } // end of if
            else if (enMonitoringStatus == MonitoringStatus.Busy_Warning)
            {
                // 다르면 아이템을 갱신한다.
                if (m_enMonitoringStatus != enMonitoringStatus || m_isFocused != isFocused)
                {
                    // 값을 저장한다.
                    m_isFocused = isFocused;
                    m_enMonitoringStatus = enMonitoringStatus;

                    // Call Type
                    if (m_oUserInfo.CallType == CallType.InBound || m_oUserInfo.CallType == CallType.Forward || m_oUserInfo.CallType == CallType.Pickup || m_oUserInfo.CallType == CallType.Absence || m_oUserInfo.CallType == CallType.Internal)
                        nCallIndex = 0;
                    else
                        nCallIndex = 1;


                    // Image 갱신
                    m_pbStatus.Image = m_ImgListStatus.Images[(int)m_oUserInfo.DisplayStatus + 27];         // 상태는 27개 다음부터
                    // Example: with Busy_Warning, an outbound call and PhoneType 2, the call-type
                    // image is 1+6=7 and the phone image is 2+9=11.
                    m_pbCallType.Image = m_ImgListCallType.Images[nCallIndex + 6];                          // Call Type는 6개 다음부터
                    m_pbPhoneType.Image = m_ImgListPhoneType.Images[(int)m_oUserInfo.PhoneType + 9];        // 전화기는 9개 다음부터

                    // Background 갱신
                    if (isFocused == true)
                        this.BackgroundImage = m_ImgListMonitoringStatusFocused.Images[(int)m_enMonitoringStatus];
                    else
                        this.BackgroundImage = m_ImgListMonitoringStatus.Images[(int)m_enMonitoringStatus];
                } // end of if
            } // end of if
        } // end of ChangeStatusBackground

        /// <summary>
        /// Lets DisplayUserStatus queue itself onto the UI thread through BeginInvoke.
        /// </summary>
        public delegate void m_evtDisplayUserStatus();
        /// <summary>
        /// 사용자 아이템 상태 변경 (기타)
        /// </summary>
        public void DisplayUserStatus()
        {
            // On a non-UI thread, the method posts itself with BeginInvoke and returns at once, so
            // the redraw happens later on the UI thread and the caller does not wait for it.
            if (!this.InvokeRequired)
            {
                if (m_oUserInfo != null)
                {
                    MonitoringStatus enMonitoringStatus = MonitoringStatus.Idle;

                    // 상태 설정
                    if (m_oUserInfo.DisplayStatus == UserStatus.CallBusy)
                    {
                        // A busy user always starts at Busy_Normal here whatever the talk time;
                        // after InitializeBackground, the next tick moves the tile to Alert or
                        // Warning if the thresholds call for it.
                        enMonitoringStatus = MonitoringStatus.Busy_Normal;
                        m_pbCallType.Visible = true;
                        m_pbPhoneType.Visible = true;

                        // 상태
                        m_pbStatus.Image = m_ImgListStatus.Images[(int)m_oUserInfo.DisplayStatus + 9];
                       
                        // Call Pickup & direction
                        int nCallIndex = 0;
                        if (m_oUserInfo.CallType == CallType.InBound || m_oUserInfo.CallType == CallType.Forward || m_oUserInfo.CallType == CallType.Pickup || m_oUserInfo.CallType == CallType.Absence || m_oUserInfo.CallType == CallType.Internal)
                            nCallIndex = 0;
                        else
                            nCallIndex = 1;
                        m_pbCallType.Image = m_ImgListCallType.Images[nCallIndex + 2];

                        // phone type
                        m_pbPhoneType.Image = m_ImgListPhoneType.Images[(int)m_oUserInfo.PhoneType + 3];
                    } // end of if
                    else
                    {
                        // A non-busy user uses the unshifted status icon, and the call and phone
                        // icons are hidden. ChangeStatusBackground never changes their visibility.
                        m_pbStatus.Image = m_ImgListStatus.Images[(int)m_oUserInfo.DisplayStatus];
                        m_pbCallType.Visible = false;
                        m_pbPhoneType.Visible = false;
                    } // end of else

                    // 이름 라벨
                    m_lbName.Text = m_oUserInfo.Name;

                    // 번호 라벨
                    if (m_oUserInfo.AddressList.Count > 0)
                    {
                        // With an empty address list the number label keeps whatever text it had
                        // before.
                        AddressInfo oAddress = (AddressInfo)m_oUserInfo.AddressList[0];
                        m_lbPhoneNumber.Text = oAddress.Address;
                    } // end of if

                    // 상태 설정
                    ChangeStatusBackground(m_isFocused, enMonitoringStatus);

                } // end of if
                else
                {
                    Logger.Debug("UI", "User 정보가 없습니다.");
                } // end of else

                return;
            } // end of if

            this.BeginInvoke(new m_evtDisplayUserStatus(DisplayUserStatus));
           

        } // end of DisplayUserStatus

        /// <summary>
        /// 모니터링 아이템에 마우스가 들어오면 
        /// </summary>
        private void MonitoringItem_MouseEnter(object sender, EventArgs e)
        {
            // Focus comes first so the highlighted background shows before the tooltip is set.
            ChangeFocused(true);

            if (m_oUserInfo != null)
            {
                string sToolTip = string.Empty;
                if (m_oUserInfo.DisplayStatus == UserStatus.CallBusy)
                {
                    // Produces DisplayName[status text]-CallTalkTime. MouseMove replaces this soon
                    // after with a version that also names the other party.
                    sToolTip = m_oUserInfo.DisplayName + "[" + Constant.GetUserStatusText(m_oUserInfo.DisplayStatus) + "]";
                    sToolTip += "-";
                    sToolTip += m_oUserInfo.CallTalkTime;
                }
                else
                {
                    sToolTip = m_oUserInfo.DisplayName + "[" + Constant.GetUserStatusText(m_oUserInfo.DisplayStatus) + "]";
                    if (m_oUserInfo.AddressList.Count > 0)
                    {
                        sToolTip += "-";
                        AddressInfo oAddress = (AddressInfo)m_oUserInfo.AddressList[0];          // Device의 Primary 번호
                        sToolTip += oAddress.Address;
                    } // end of if
                }
                m_toolTip.SetToolTip(this, sToolTip);
            }
            else
            {
                // Clears any tooltip left over when no user is attached.
                m_toolTip.SetToolTip(this, "");
            }
        } // end of MonitoringItem_MouseEnter

        /// <summary>
        /// 마우스 움직임에 의한 툴팁 텍스트 업데이트
        /// </summary>
        private void MonitoringItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_oUserInfo != null)
            {
                string sToolTip = string.Empty;
                if (m_oUserInfo.DisplayStatus == UserStatus.CallBusy)
                {
                    sToolTip = m_oUserInfo.DisplayName + "[" + Constant.GetUserStatusText(m_oUserInfo.DisplayStatus) + "]";
                    sToolTip += "-";
                    string sTmp = string.Empty;
                    // The checks compare with string.Empty, so a null peer field counts as
                    // non-empty and goes to the name branch. With all three fields empty, nothing
                    // is added and the text ends with two dashes in a row before the talk time.
                    if (m_oUserInfo.PeerLastName == string.Empty && m_oUserInfo.PeerFirstName == string.Empty && m_oUserInfo.PeerAddress == string.Empty)
                        sTmp = ""; 
                    else if (m_oUserInfo.PeerLastName == string.Empty && m_oUserInfo.PeerFirstName == string.Empty)
                    {
                         // Only the number is known, so it is added followed by a dash.
                         sTmp = m_oUserInfo.PeerAddress;
                         sToolTip += sTmp;
                         sToolTip += "-";
                    }
                    else
                    {
                        // Only the ko-KR culture puts the last name first. For example, last "L",
                        // first "F" and number "100" give "LF(100)" there and "FL(100)" in every
                        // other culture.
                        if (GlobalizationManager.GetCultureInfo().Name == "ko-KR")
                        {
                            sTmp = m_oUserInfo.PeerLastName + m_oUserInfo.PeerFirstName + "(" + m_oUserInfo.PeerAddress + ")";
                        }
                        else
                        {
                            sTmp = m_oUserInfo.PeerFirstName + m_oUserInfo.PeerLastName + "(" + m_oUserInfo.PeerAddress + ")";
                        }
                        sToolTip += sTmp;
                        sToolTip += "-";
                    }
                    sToolTip += m_oUserInfo.CallTalkTime;
                }
                else
                {
                    sToolTip = m_oUserInfo.DisplayName + "[" + Constant.GetUserStatusText(m_oUserInfo.DisplayStatus) + "]";
                    // Idle tooltips show the first address instead of peer data and talk time.
                    if (m_oUserInfo.AddressList.Count > 0)
                    {
                        sToolTip += "-";
                        AddressInfo oAddress = (AddressInfo)m_oUserInfo.AddressList[0];          // Device의 Primary 번호
                        sToolTip += oAddress.Address;
                    } // end of if
                }
                m_toolTip.SetToolTip(this, sToolTip);
            }
            else
            {
                m_toolTip.SetToolTip(this, "");
            }
        } // end of MonitoringitemL_MouseMove

        /// <summary>
        /// 원격 가로채기
        /// </summary>
        private void MonitoringItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_oMonitoringBoardFrm != null)
            {
                // Passes this tile, not the child control that raised the event, as the sender, so
                // the board always gets the item. The mouse coordinates still come from whichever
                // control was clicked.
                m_oMonitoringBoardFrm.MonitoringItem_MouseDown(this, e);
            } // end of if
        } // end of MonitoringItem_MouseDown

        /// <summary>
        /// 모니터링 아이템에 마우스가 나가면
        /// </summary>
        private void MonitoringItem_MouseLeave(object sender, EventArgs e)
        {
            // The picture boxes and labels use the same handlers, so moving from the tile onto a
            // child raises this leave and then the child's enter. Focus goes false and then true
            // again, which redraws twice.
            ChangeFocused(false);
        } // end of MonitoringItem_MouseLeave

        /// <summary>
        /// Status 폴링 타이머
        /// </summary>
        private void m_timerStatus_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms once InitializeBackground has enabled the timer, so the level
            // follows the growing talk time.
            DisplayUserCallStatus();
        } // end of m_timerStatus_Tick

        /// <summary>
        /// 전화 당겨오기
        /// </summary>
        private void MonitoringItem_DragDrop(object sender, DragEventArgs e)
        {
            if (m_oUserInfo != null)
            {
                // GetData gives null when the drop holds no ArrayList, and then nothing happens.
                ArrayList oArrayList = (ArrayList)e.Data.GetData(typeof(ArrayList));
                if (m_oUserInfo.AddressList.Count > 0 && oArrayList != null && oArrayList.Count > 0)
                {
                    // Only the first dragged element is used, and it must be a
                    // CallNodeDragDropData or the cast throws. Its call is sent as a redirect
                    // action to this user's first address.
                    CallNodeDragDropData oCallNodeDragDropData = (CallNodeDragDropData)oArrayList[0];
                    AddressInfo oAddressData = (AddressInfo)m_oUserInfo.AddressList[0];
                    SSCPCMProvider.SeldalioReqAction(ActionDescript.RedirectAct, oCallNodeDragDropData.CallId, "", oAddressData.Address, "0", -1, 0, 0);
                } // end of if
            } // end of if
        } // end of MonitoringItem_DragDrop

        private void MonitoringItem_DragOver(object sender, DragEventArgs e)
        {
            // Every drag is accepted with the copy effect; the content is checked only in
            // DragDrop.
            e.Effect = DragDropEffects.Copy;
        } // end of MonitoringItem_DragOver
    } // end of MonitoringItem
} // end of namespace SmartAttendantConsole
