/*
 * Drives the main console window's custom-skinned buttons and its UI updates from outside events.
 * Mouse events swap each button's bitmap region between normal, hover and pressed images, and some
 * of those images depend on shared state in m_oAttendantConsoleInfoManager. Event handlers open
 * modal dialogs for prompts, park lists, participants and conference lists, and two helpers
 * convert conference layout codes to and from table indices. Most remaining methods follow one
 * pattern: on the form's own thread they change controls, timers or tree nodes directly, and on
 * any other thread they wrap themselves in a delegate and queue that delegate with BeginInvoke.
 * Queued calls return at once, so callers never see the result or any exception from the later
 * UI-thread run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Net.NetworkInformation;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;

using AppModule.InterProcessComm;

using ImageComboBox;
using MWCommon;
using MWControls;

using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.CallData;
using SmartAttendantConsole.Data;




namespace SmartAttendantConsole
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region 버튼 비트맵

        /// <summary>
        /// Restores the resting skin of whichever button raised the event by reshaping that
        /// control's region from its normal bitmap through BitmapRegion.CreateControlRegion.
        /// MouseUp and MouseLeave both call it, so it undoes both the pressed and the hover look. A
        /// sender that matches none of the buttons listed here is left unchanged.
        /// </summary>
        private void ButtonNormalBitmap(object sender)
        {
            // The service button has two resting images. The current IsAttendantServiceReady flag
            // picks the on or off image, so running this again after the flag changes brings the
            // picture back in line with the state.
            if (sender == m_btnServiceReady)
            {
                if (m_oAttendantConsoleInfoManager.IsAttendantServiceReady)
                {
                    BitmapRegion.CreateControlRegion(m_btnServiceReady, m_bmpServiceOn_normal);
                }
                else
                {
                    BitmapRegion.CreateControlRegion(m_btnServiceReady, m_bmpServiceOff_normal);
                }
            }
            else if (sender == m_btnConfiguration)
            {
                BitmapRegion.CreateControlRegion(m_btnConfiguration, m_bmpConfiguration_normal);
            }
            else if (sender == m_btnMonitoring)
            {
                BitmapRegion.CreateControlRegion(m_btnMonitoring, m_bmpMonitoring_normal);
            }
            else if (sender == m_btnPhoneBook)
            {
                BitmapRegion.CreateControlRegion(m_btnPhoneBook, m_bmpPhoneBook_normal);
            }
            else if (sender == m_btnLayoutHorizontal)
            {
                BitmapRegion.CreateControlRegion(m_btnLayoutHorizontal, m_bmpLayoutH_normal);
            }
            else if (sender == m_btnLayoutVertical)
            {
                BitmapRegion.CreateControlRegion(m_btnLayoutVertical, m_bmpLayoutV_normal);
            }
            else if (sender == m_btnEmergency)
            {
                BitmapRegion.CreateControlRegion(m_btnEmergency, m_bmpEmergency_normal);
            }
            else if (sender == m_btnNight)
            {
                BitmapRegion.CreateControlRegion(m_btnNight, m_bmpNight_normal);
            }
            else if (sender == m_btnShowFavorite)
            {
                BitmapRegion.CreateControlRegion(m_btnShowFavorite, m_bmpShowFavorite_normal);
            }
            else if (sender == m_btnShowPark)
            {
                BitmapRegion.CreateControlRegion(m_btnShowPark, m_bmpShowPark_normal);
            }
            else if (sender == m_btnAnswer)
            {
                BitmapRegion.CreateControlRegion(m_btnAnswer, m_bmpAnswer_normal);
            }
            else if (sender == m_btnSelectTerminanl) {
                BitmapRegion.CreateControlRegion(m_btnSelectTerminanl, m_bmpSelectTerminal_normal);
            }
            else if (sender == m_btnSelectAddress) {
                BitmapRegion.CreateControlRegion(m_btnSelectAddress, m_bmpSelectAddress_normal);
            }
            else if (sender == m_btnDialList)
            {
                BitmapRegion.CreateControlRegion(m_btnDialList, m_bmpDialList_normal);
            }
            else if (sender == m_btnDial)
            {
                BitmapRegion.CreateControlRegion(m_btnDial, m_bmpDial_normal);
            }
            else if (sender == m_btnRefreshDirectory)
            {
                // While the refresh button is disabled nothing is drawn here, so the disabled
                // bitmap set by Button_EnabledChanged stays after a mouse leave or mouse up.
                if (m_btnRefreshDirectory.Enabled)
                { 
                    // When isNeedIntraPublicUpdate is set, the "new" variant is chosen.
                    // ChangeDirectoryUpdate(true) sets the same image, so a pending-update marker
                    // survives hovering and clicking.
                    if (m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate)
                    {
                        BitmapRegion.CreateControlRegion(m_btnRefreshDirectory, m_bmpRefreshDirectoryNew_normal);
                    }
                    else
                    {
                        BitmapRegion.CreateControlRegion(m_btnRefreshDirectory, m_bmpRefreshDirectory_normal);
                    }
                }
            }
            else if (sender == m_btnSearchClear)
            {
                BitmapRegion.CreateControlRegion(m_btnSearchClear, m_bmpClear_normal);
            }
            else if (sender == m_btnSearchTransfer)
            {
                BitmapRegion.CreateControlRegion(m_btnSearchTransfer, m_bmpTransfer_normal);
            }
            else if (sender == m_btnClose)
            {
                BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_normal);
            }
            else if (sender == m_btnMaximize)
            {
                // The image follows the current window state: the maximize image while the form is
                // Normal, and the normalize image in any other state.
                if (this.WindowState == FormWindowState.Normal)
                {
                    BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpMaximize_normal);
                }
                else
                {
                    BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpNormalize_normal);
                }
            }
            else if (sender == m_btnMinimize)
            {
                BitmapRegion.CreateControlRegion(m_btnMinimize, m_bmpMinimize_normal);
            }
        }
	
        /// <summary>
        /// Shows the pressed bitmap first. For the terminal and address selection buttons it then
        /// forwards the same event to their own MouseDown handlers. Every other button only changes
        /// its look here.
        /// </summary>
        private void Button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ButtonDownBitmap(sender);
            if (sender == m_btnSelectTerminanl)
            {
                m_btnSelectTerminanl_MouseDown(sender, e);
            }
            else if (sender == m_btnSelectAddress)
            {
                m_btnSelectAddress_MouseDown(sender, e);
            }
        }

        /// <summary>
        /// ButtonNormalBitmap works out the resting image again from the current state rather than
        /// restoring what was shown before the press.
        /// </summary>
        private void Button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ButtonNormalBitmap(sender);
        }
		
        /// <summary>
        /// Switches to the hover bitmap. Button_MouseLeave undoes this by going back through
        /// ButtonNormalBitmap.
        /// </summary>
        private void Button_MouseEnter(object sender, System.EventArgs e)
        {
            ButtonHoverBitmap(sender);
        }
		
        private void Button_MouseLeave(object sender, System.EventArgs e)
        {
            ButtonNormalBitmap(sender);
        }

        /// <summary>
        /// Only the directory refresh button reacts to enabled changes, choosing the disabled or
        /// the plain normal bitmap. Re-enabling it shows the plain image even if a directory update
        /// is pending, until ButtonNormalBitmap or ChangeDirectoryUpdate draws the button again.
        /// </summary>
        private void Button_EnabledChanged(object sender, System.EventArgs e)
        {
            // IntraUser 새로고침
            if (sender == m_btnRefreshDirectory)
            {
                if (m_btnRefreshDirectory.Enabled == false)
                {
                    BitmapRegion.CreateControlRegion(m_btnRefreshDirectory, m_bmpRefreshDirectory_disable);
                }
                else
                {
                    BitmapRegion.CreateControlRegion(m_btnRefreshDirectory, m_bmpRefreshDirectory_normal);
                }
            }
        }

        #endregion
		
        #region 이벤트 처리(폼)
		
        /// <summary>
        /// Records where the press landed, in form client coordinates, so FormMain_MouseMove can
        /// keep that point under the cursor while dragging.
        /// </summary>
        private void FormMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;
        }

        /// <summary>
        /// Moves the whole window while the left button is held by adding the cursor's offset from
        /// the press point to the form location. Example: pressed at (10,5) and now at (14,8) in
        /// client coordinates, so the form moves 4 right and 3 down. The press point then lies
        /// under the cursor again.
        /// </summary>
        private void FormMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button ==  System.Windows.Forms.MouseButtons.Left)
            {
                System.Drawing.Point p = this.Location;
                this.Location = new Point(this.Location.X + e.X - m_oPointRect.X, this.Location.Y + e.Y - m_oPointRect.Y);
            }
        }

        /// <summary>
        /// Digits and Backspace reach the first case and do nothing. Enter and '{' have actions of
        /// their own, and every other character is ignored by this handler.
        /// </summary>
        private void FormMain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
            case (char)0x08:	// Backspace
            case (char)0x30:	// 0
            case (char)0x31:	// 1
            case (char)0x32:	// 2
            case (char)0x33:	// 3
            case (char)0x34:	// 4
            case (char)0x35:	// 5
            case (char)0x36:	// 6
            case (char)0x37:	// 7
            case (char)0x38:	// 8
            case (char)0x39:	// 9
                break;
            // Enter only moves focus to the dial button; this handler starts no dial itself.
            case (char)0x0D:	// Enter
                m_btnDial.Focus();
                break;
            // The '{' key makes the log view window visible. Nothing in this handler hides it
            // again.
            case (char)0x7B:	// '{';		// 로그 출력
                m_oLogViewFrm.Visible = true;
                break;
            }
        }

        #endregion

        #region 이벤트 처리(타이머)

        /// <summary>
        /// Each tick sends a keep-alive through SSCPCMProvider, but only while CMLogin is true.
        /// KeepAliveTimerEnable starts, stops and re-times this timer.
        /// </summary>
        private void m_oKeepAliveTimer_Tick(object sender, System.EventArgs e)
        {
            if (m_oAttendantConsoleInfoManager.CMLogin)
            {
                SSCPCMProvider.SeldalioNotifyKeepAlive();
            }
        }
		
        #endregion


        #region 이밴트핸들러 처리(FrmEvents)

        /// <summary>
        /// Builds a fresh PromptFrm for each prompt and shows it modally, owned by this form.
        /// ShowDialog blocks until the dialog closes, and the dialog is then disposed, so
        /// m_oPromptFrm is non-null only while the dialog is open.
        /// </summary>
        private void FrmEvt_ExecutePrompt(SELDALIOPrompt oPrompt)
        {
            m_oPromptFrm = new PromptFrm(oPrompt);
            m_oPromptFrm.Owner = this;
            m_oPromptFrm.ShowDialog();
            m_oPromptFrm.Dispose();
            m_oPromptFrm = null;
        }

        /// <summary>
        /// Reuses the dialog already held in m_oParkGroupFrm: the list is loaded, the dialog is
        /// shown modally, and then it is disposed and the field cleared. The field must hold a new
        /// instance before each call.
        /// </summary>
        private void FrmEvt_ExecuteParkGroup(SELDALIOParkGroupList oParkGroupList)
        {
            m_oParkGroupFrm.m_oSELDALIOParkGroupList_Set(oParkGroupList);
            m_oParkGroupFrm.ShowDialog();
            m_oParkGroupFrm.Dispose();
            m_oParkGroupFrm = null;
        }

        /// <summary>
        /// Works like FrmEvt_ExecuteParkGroup, but for the park call list. m_oParkCallFrm must hold
        /// a live dialog on entry and is null afterwards.
        /// </summary>
        private void FrmEvt_ExecuteParkCall(SELDALIOParkCallList oParkCallList)
        {
            m_oParkCallFrm.m_oSELDALIOParkCallList_Set(oParkCallList);
            m_oParkCallFrm.ShowDialog();
            m_oParkCallFrm.Dispose();
            m_oParkCallFrm = null;
        }

        /// <summary>
        /// Uses the participant dialog already held in the field and sets this form as its owner
        /// before showing it modally. The dialog is then disposed and the field cleared, so each
        /// call needs a new instance in m_oParticipantFrm.
        /// </summary>
        private void FrmEvt_ExecuteParticipant(SELDALIOParticipantList oParticipantList)
        {
            m_oParticipantFrm.Owner = this;
            m_oParticipantFrm.m_oSELDALIOParticipantList_Set(oParticipantList);
            m_oParticipantFrm.ShowDialog();
            m_oParticipantFrm.Dispose();
            m_oParticipantFrm = null;
        }

        /// <summary>
        /// Unlike FrmEvt_ExecuteParticipant, this method builds the participant dialog itself for
        /// the current terminal, the given address and the call id, so it needs no prior instance.
        /// It disposes and clears the dialog after the modal run.
        /// </summary>
        private void FrmEvt_ExecuteParticipantShow(string selectedAddress, int callId)
        {
            m_oParticipantFrm = new ParticipantFrm(m_nTerminal, selectedAddress, callId );
            m_oParticipantFrm.Owner = this;
            m_oParticipantFrm.ShowDialog();
            m_oParticipantFrm.Dispose();
            m_oParticipantFrm = null;
        }

        /// <summary>
        /// Opens the layout selector without blocking (Show, not ShowDialog), so this returns at
        /// once and the new form stays referenced in m_oLayoutSelectFrm with no dispose here. The
        /// form is placed 55 pixels left of and 180 pixels below m_btnF3's Location, which
        /// PointToScreen converts from this form's client coordinates.
        /// </summary>
        private void FrmEvt_ExecuteConferenceLayoutShow(string sLayout, int callId)
        {
            m_oLayoutSelectFrm = new LayoutSelectFrm( m_nTerminal, sLayout, callId );
            m_oLayoutSelectFrm.Owner = this;
            Point p = PointToScreen(new Point(m_btnF3.Location.X - 55, m_btnF3.Location.Y + 180));
            m_oLayoutSelectFrm.Location = p;
            m_oLayoutSelectFrm.Show();
        }

        /// <summary>
        /// Maps a conference layout code to its position in a fixed 28-entry table, 0 to 27.
        /// GetConferenceLayoutName is the exact inverse, so both must change together. Comparison
        /// uses string ==, which is ordinal and case-sensitive: "A5_B" gives 9, while "a5_b", an
        /// empty string or null gives -1.
        /// </summary>
        private int GetConferenceLayoutIndex(string sLayout)
        {
            // -1 is the result for any code not listed below.
            int nIndex = -1;
            if (sLayout == "A2_A")
            {
                nIndex = 0;
            }
            else if (sLayout == "A2_B")
            {
                nIndex = 1;
            }
            else if (sLayout == "A2_C")
            {
                nIndex = 2;
            }
            else if (sLayout == "A3_A")
            {
                nIndex = 3;
            }
            else if (sLayout == "A3_B")
            {
                nIndex = 4;
            }
            else if (sLayout == "A3_C")
            {
                nIndex = 5;
            }
            else if (sLayout == "A4_A")
            {
                nIndex = 6;
            }
            else if (sLayout == "A4_B")
            {
                nIndex = 7;
            }
            else if (sLayout == "A5_A")
            {
                nIndex = 8;
            }
            else if (sLayout == "A5_B")
            {
                nIndex = 9;
            }
            else if (sLayout == "A6_A")
            {
                nIndex = 10;
            }
            else if (sLayout == "A6_B")
            {
                nIndex = 11;
            }
            else if (sLayout == "A7_A")
            {
                nIndex = 12;
            }
            else if (sLayout == "A8_A")
            {
                nIndex = 13;
            }
            else if (sLayout == "A8_B")
            {
                nIndex = 14;
            }
            else if (sLayout == "A9_A")
            {
                nIndex = 15;
            }
            else if (sLayout == "A9_B")
            {
                nIndex = 16;
            }
            else if (sLayout == "A12_A")
            {
                nIndex = 17;
            }
            else if (sLayout == "A16_A")
            {
                nIndex = 18;
            }
            else if (sLayout == "A20_A")
            {
                nIndex = 19;
            }
            else if (sLayout == "A28_A")
            {
                nIndex = 20;
            }
            else if (sLayout == "A48_A")
            {
                nIndex = 21;
            }
            else if (sLayout == "S4")
            {
                nIndex = 22;
            }
            else if (sLayout == "S9")
            {
                nIndex = 23;
            }
            else if (sLayout == "S16")
            {
                nIndex = 24;
            }
            else if (sLayout == "S25")
            {
                nIndex = 25;
            }
            else if (sLayout == "S36")
            {
                nIndex = 26;
            }
            else if (sLayout == "S64")
            {
                nIndex = 27;
            }
            return nIndex;
        }

        /// <summary>
        /// Inverse of GetConferenceLayoutIndex: it turns an index from 0 to 27 back into its code,
        /// so GetConferenceLayoutName(9) returns "A5_B". Any other index, including the -1 returned
        /// for unknown codes, gives string.Empty.
        /// </summary>
        private string GetConferenceLayoutName(int nIndex)
        {
            string layout = string.Empty;
            if (nIndex == 0)
            {
                layout = "A2_A";
            }
            else if (nIndex == 1)
            {
                layout = "A2_B";
            }
            else if (nIndex == 2)
            {
                layout = "A2_C";
            }
            else if (nIndex == 3)
            {
                layout = "A3_A";
            }
            else if (nIndex == 4)
            {
                layout = "A3_B";
            }
            else if (nIndex == 5)
            {
                layout = "A3_C";
            }
            else if (nIndex == 6)
            {
                layout = "A4_A";
            }
            else if (nIndex == 7)
            {
                layout = "A4_B";
            }
            else if (nIndex == 8)
            {
                layout = "A5_A";
            }
            else if (nIndex == 9)
            {
                layout = "A5_B";
            }
            else if (nIndex == 10)
            {
                layout = "A6_A";
            }
            else if (nIndex == 11)
            {
                layout = "A6_B";
            }
            else if (nIndex == 12)
            {
                layout = "A7_A";
            }
            else if (nIndex == 13)
            {
                layout = "A8_A";
            }
            else if (nIndex == 14)
            {
                layout = "A8_B";
            }
            else if (nIndex == 15)
            {
                layout = "A9_A";
            }
            else if (nIndex == 16)
            {
                layout = "A9_B";
            }
            else if (nIndex == 17)
            {
                layout = "A12_A";
            }
            else if (nIndex == 18)
            {
                layout = "A16_A";
            }
            else if (nIndex == 19)
            {
                layout = "A20_A";
            }
            else if (nIndex == 20)
            {
                layout = "A28_A";
            }
            else if (nIndex == 21)
            {
                layout = "A48_A";
            }
            else if (nIndex == 22)
            {
                layout = "S4";
            }
            else if (nIndex == 23)
            {
                layout = "S9";
            }
            else if (nIndex == 24)
            {
                layout = "S16";
            }
            else if (nIndex == 25)
            {
                layout = "S25";
            }
            else if (nIndex == 26)
            {
                layout = "S36";
            }
            else if (nIndex == 27)
            {
                layout = "S64";
            }
            return layout;
        }

        private void NotifyWindowShow(string sTitle, string sText)
        {
        }

        private void NotifyWindow_TitleClick(object sender, System.EventArgs e)
        {
            
        }

        private void NotifyWindow_TextClick(object sender, System.EventArgs e)
        {
            
        }

        private void NotifyWindow_CloseClick(object sender, System.EventArgs e)
        {
            
        }

        // Address버튼 클릭해서 Address 변경
        private void SelectAddress(string sAddress)
        {
            // Scans the address context menu for the first item whose tagged Address has a string
            // form equal to sAddress. It clicks that item, stores the selection on the current
            // terminal and redraws the call display. If nothing matches, nothing happens.
            for (int ix = 0; ix < m_cmsAddress.Items.Count; ix++)
            {
                // Every item in m_cmsAddress is assumed to be a ToolStripMenuItem whose Tag holds
                // an Address. Any other entry makes one of these casts throw InvalidCastException.
                ToolStripMenuItem oToolStripMenuItem = (ToolStripMenuItem)m_cmsAddress.Items[ix];
                Address oAddress = (Address)oToolStripMenuItem.Tag;

                // Matching uses the ToString form of the stored address, so sAddress has to be
                // written in exactly that format.
                if (sAddress == oAddress._address.ToString())
                {
                    // PerformClick raises the menu item's Click event, so its wired handler runs
                    // before the terminal below is updated.
                    oToolStripMenuItem.PerformClick();

                    // The terminal is looked up by m_nTerminal after the click. If it is missing,
                    // the click has already happened but the terminal keeps its old selected
                    // address.
                    Terminal oTerminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
                    if (oTerminal == null)
                    {
                        Logger.Info("UI", "Terminal[" + m_nTerminal + "] 정보 없음!");
                        return;
                    }
                    if (oAddress == null)
                    {
                        Logger.Info("UI", "Address [" + sAddress + "] 정보 없음!");
                        return;
                    }
                    
                    // selectAddress changes the terminal object, and updateTerminal writes it back
                    // to TerminalManager so later lookups see the new selection.
                    oTerminal.selectAddress(oAddress._address);

                    TerminalManager.updateTerminal(oTerminal);

                    // selection이 이렇게 바뀌면 callnode도 다시 그린다.
                    InitCallStatus();
                    // InitCallStatus must run before DisplayCallStatus so the call nodes are
                    // rebuilt for the new address before they are drawn.
                    DisplayCallStatus();

                    return;
                }
            }
        }

        /// <summary>
        /// Moves the call selection to nCallId on the terminal's currently selected address and
        /// refreshes the call display. When called from another thread it queues itself and returns
        /// at once, so the selection happens later and the caller cannot see whether it worked.
        /// </summary>
        private void SelectNextCall(int nCallId)
        {
            if (this.InvokeRequired == false)
            {
                Terminal oTerminal = TerminalManager.getTerminalByTerminalId(m_nTerminal );
                if (oTerminal == null)
                {
                    Logger.Info("UI", "Terminal 정보 없음!");
                    return;
                }

                // The address comes from the terminal's _selectedAddress, so the call selection
                // always goes to whatever address SelectAddress last stored.
                Address oAddress = oTerminal.getAddressByAddress(oTerminal._selectedAddress);

                if (oAddress == null)
                {
                    Logger.Info("UI", "Address [" + oTerminal._selectedAddress + "] 정보 없음!");
                    return;
                }

                // Exceptions from selectCall or DisplayCallStatus are logged with their message
                // only and are not passed back to the caller.
                try
                {
                    oAddress.selectCall(nCallId);

                    // selection 바뀐 것만 call node에 적용 시킨다.
                    DisplayCallStatus();
                }
                catch (Exception oException)
                {
                    Logger.Error("UI", oException.Message);
                }
            }
            else
            {
                // The single argument is carried in an object array whose order and type must
                // match the m_evtSelectCallNode delegate signature.
                m_evtSelectCallNode evtSelectCallNode = new m_evtSelectCallNode(SelectNextCall);

                object[] oParamList = new object[1];
                oParamList[0] = nCallId;

                this.BeginInvoke(evtSelectCallNode, oParamList);
            }
        }

        /// <summary>
        /// Shows the notification label and icon with the given text. Empty text changes nothing,
        /// so an existing notification stays as it is, and a null text throws at the Length check.
        /// Off the UI thread the call is queued.
        /// </summary>
        public void DisplayTerminalNotification(string text)
        {
            if (this.InvokeRequired == false)
            {
                if (text.Length > 0)
                {
                    m_lblNotify.Visible = true;
                    m_lblNotify.Text = text;
                    // The label's Tag is reset to 0 both here and in
                    // DisplayTerminalNotificationHide.
                    m_lblNotify.Tag = 0;
                    m_pbxNotification.Visible = true;
                }
            }
            else
            {
                // The m_evtChangeAddrss delegate type is reused here because its single string
                // parameter matches this method.
                m_evtChangeAddrss evtChangeAddrss = new m_evtChangeAddrss(DisplayTerminalNotification);
                object[] oParamList = new object[1];
                oParamList[0] = text;

                this.BeginInvoke(evtChangeAddrss, oParamList);
            }
        }

        /// <summary>
        /// Hides the label and icon without any condition. The text is still written to the hidden
        /// label, even when it is empty.
        /// </summary>
        public void DisplayTerminalNotificationHide(string text)
        {
            if (this.InvokeRequired == false)
            {
                m_lblNotify.Visible = false;
                m_lblNotify.Text = text;
                m_lblNotify.Tag = 0;
                m_pbxNotification.Visible = false;
            }
            else
            {
                m_evtChangeAddrss evtChangeAddrss = new m_evtChangeAddrss(DisplayTerminalNotificationHide);
                object[] oParamList = new object[1];
                oParamList[0] = text;

                this.BeginInvoke(evtChangeAddrss, oParamList);
            }
        }

        /// <summary>
        /// Updates one indicator picture box per call. Type chooses the box and IsShow sets its
        /// visibility. The two count types also choose an image by AudienceCount, and any other
        /// Type value changes nothing.
        /// </summary>
        public void DisplayIndicator(SELDALIODisplayIndicator oDisplayIndicator)
        {
            if (this.InvokeRequired == false)
            {
                bool isShow = oDisplayIndicator.IsShow;
                int nAudienceCount = oDisplayIndicator.AudienceCount;

                if (oDisplayIndicator.Type == IndicatorType.Indicator_Camera)
                {
                    m_pbVideoMute.Visible = isShow;
                }
                else if (oDisplayIndicator.Type == IndicatorType.Indicator_Mic)
                {
                    m_pbAudioMute.Visible = isShow;
                }
                else if (oDisplayIndicator.Type == IndicatorType.Indicator_Audience )
                {
                    m_pbAudience.Visible = isShow;
                }
                else if (oDisplayIndicator.Type == IndicatorType.Indicator_Floor)
                {
                    m_pbFloor.Visible = isShow;
                }
                else if (oDisplayIndicator.Type == IndicatorType.Indicator_Audio_Participant_Count)
                {
                    // Hiding the box needs no check. Showing it requires a count below 17, and the
                    // count is used directly as the index into m_ImgAudioParty, so count 5 shows
                    // image 5. A count of 17 or more leaves the box as it was.
                    if (isShow == false)
                    {
                        m_pbAudioPartyCount.Visible = isShow;
                    }
                    else
                    {
                        if (nAudienceCount < 17)
                        {
                            m_pbAudioPartyCount.Visible = isShow;
                            m_pbAudioPartyCount.Image = m_ImgAudioParty.Images[nAudienceCount];
                        }
                    }
                }
                else if (oDisplayIndicator.Type == IndicatorType.Indicator_Audience_Count)
                {
                    // Counts of 16 or less use image count-1, so 1 shows image 0 and 16 shows
                    // image 15. Larger counts fall into bands: 17–32 shows image 16, 33–64 image
                    // 17, 65–128 image 18, and above 128 image 19. For example, 40 shows image 17.
                    if (isShow == false)
                    {
                        m_pbAudienceCount.Visible = isShow;
                    }
                    else
                    {
                        if (nAudienceCount < 17)
                        {
                            m_pbAudienceCount.Visible = isShow;
                            m_pbAudienceCount.Image = m_ImgAudience.Images[nAudienceCount - 1];
                        }
                        else if (nAudienceCount > 16 && nAudienceCount < 33)
                        {
                            m_pbAudienceCount.Visible = isShow;
                            m_pbAudienceCount.Image = m_ImgAudience.Images[16];
                        }
                        else if (nAudienceCount > 32 && nAudienceCount < 65)
                        {
                            m_pbAudienceCount.Visible = isShow;
                            m_pbAudienceCount.Image = m_ImgAudience.Images[17];
                        }
                        else if (nAudienceCount > 64 && nAudienceCount < 129)
                        {
                            m_pbAudienceCount.Visible = isShow;
                            m_pbAudienceCount.Image = m_ImgAudience.Images[18];
                        }
                        else if (nAudienceCount > 128)
                        {
                            m_pbAudienceCount.Visible = isShow;
                            m_pbAudienceCount.Image = m_ImgAudience.Images[19];
                        }
                    }
                }
            }
            else
            {
                // The indicator object itself is queued, so it is read only when the UI thread
                // runs the call. Its values at that moment are the ones that count.
                m_evtDisplayIndicator evtDisplayIndicator = new m_evtDisplayIndicator(DisplayIndicator);
                object[] oParamList = new object[1];
                oParamList[0] = oDisplayIndicator;

                this.BeginInvoke(evtDisplayIndicator, oParamList);
            }
        }

        // 실제 컨퍼런스 팝업창 쨘~
        private void ConferenceListWindowShow(SELDALIOConferenceListInfo oConferenceListInfo)
        {
            // Builds a new conference dialog for the default terminal and phone number from
            // m_oAttendantConsoleInfoManager, loads the list and shows it modally, then disposes
            // it. Calls from other threads are queued so the dialog is created and shown on the UI
            // thread.
            if (this.InvokeRequired == false)
            {
                ConferenceFrm oConferenceFrm = new ConferenceFrm(m_oAttendantConsoleInfoManager.DefaultTerminalId, m_oAttendantConsoleInfoManager.DefaultPhoneNumber);
                oConferenceFrm.m_oSELDALIOConferenceList_Set(oConferenceListInfo);
                oConferenceFrm.ShowDialog();
                oConferenceFrm.Dispose();
            }
            else
            {	// Start Invoke
                m_evtConferenceListWindowsShow evtConferenceListWindowsShow = new m_evtConferenceListWindowsShow(ConferenceListWindowShow);
                object[] oParamList = new object[1];
                oParamList[0] = oConferenceListInfo;

                this.BeginInvoke(evtConferenceListWindowsShow, oParamList);
            }
        }

        /// <summary>
        /// The thread check runs on the form, not on oControl, so oControl is expected to belong to
        /// the form's UI thread.
        /// </summary>
        private void SetControlText(Control oControl, string sText)
        {
            if (this.InvokeRequired == false)
            {
                oControl.Text = sText;
            }
            else
            {
                m_evtSetControlText evtSetControlText = new m_evtSetControlText(SetControlText);
                object[] oParamList = new object[2];
                oParamList[0] = oControl;
                oParamList[1] = sText;

                this.BeginInvoke(evtSetControlText, oParamList);
            }
        }

        /// <summary>
        /// An interval of 0 keeps the current Interval, and Enabled simply follows bIsStart. For
        /// example, (0,false) stops the timer without re-timing it, while (30000,true) sets 30
        /// seconds and starts it. Off the UI thread both arguments are queued.
        /// </summary>
        private void KeepAliveTimerEnable(int nInterval, bool bIsStart)
        {
            if (this.InvokeRequired == false)
            {
                if (nInterval != 0)
                {
                    m_oKeepAliveTimer.Interval = nInterval;
                }
 
                if (bIsStart == true)
                {
                    m_oKeepAliveTimer.Enabled = bIsStart;
                }
                else
                {
                    m_oKeepAliveTimer.Enabled = bIsStart ;
                }
            }
            else
            {
                m_evtKeepAliveEnable evtKeepAliveEnable = new m_evtKeepAliveEnable(KeepAliveTimerEnable);
                object[] oParamList = new object[2];
                oParamList[0] = nInterval;
                oParamList[1] = bIsStart;

                this.BeginInvoke(evtKeepAliveEnable, oParamList);
            }
        }

        /// <summary>
        /// Same rules as KeepAliveTimerEnable, applied to m_oTimerCallStatus: 0 keeps the interval,
        /// and Enabled follows bIsStart.
        /// </summary>
        private void CallStatusDisplayTimerEnable(int nInterval, bool bIsStart)
        {
            if (this.InvokeRequired == false)
            {
                if (nInterval != 0)
                {
                    m_oTimerCallStatus.Interval = nInterval;
                }

                if (bIsStart == true)
                {
                    m_oTimerCallStatus.Enabled = bIsStart;
                }
                else
                {
                    m_oTimerCallStatus.Enabled = bIsStart;
                }
            }
            else
            {
                m_evtCallStatusDisplayEnable evtCallStatusDisplayEnable = new m_evtCallStatusDisplayEnable(CallStatusDisplayTimerEnable);
                object[] oParamList = new object[2];
                oParamList[0] = nInterval;
                oParamList[1] = bIsStart;

                this.BeginInvoke(evtCallStatusDisplayEnable, oParamList);
            }
        }

        /// <summary>
        /// Same rules for m_oAutoAnswerTimer: a non-zero interval replaces the current one before
        /// the timer is started or stopped.
        /// </summary>
        private void AutoAnswerTimerEnable(int nInterval, bool bIsStart)
        {
            if (this.InvokeRequired == false)
            {
                if (nInterval != 0)
                {
                    m_oAutoAnswerTimer.Interval = nInterval;
                }

                if (bIsStart == true)
                {
                    m_oAutoAnswerTimer.Enabled = bIsStart;
                }
                else
                {
                    m_oAutoAnswerTimer.Enabled = bIsStart;
                }
            }
            else
            {
                m_evtAutoAnswerEnable evtAutoAnswerEnable = new m_evtAutoAnswerEnable(AutoAnswerTimerEnable);
                object[] oParamList = new object[2];
                oParamList[0] = nInterval;
                oParamList[1] = bIsStart;

                this.BeginInvoke(evtAutoAnswerEnable, oParamList);
            }
        }

        /// <summary>
        /// Same rules for m_oSearchTimer; each of these four timer helpers has its own delegate
        /// type with an (int, bool) signature.
        /// </summary>
        private void SearchTimerEnable(int nInterval, bool bIsStart)
        {
            if (this.InvokeRequired == false)
            {
                if (nInterval != 0)
                {
                    m_oSearchTimer.Interval = nInterval;
                }

                if (bIsStart == true)
                {
                    m_oSearchTimer.Enabled = bIsStart;
                }
                else
                {
                    m_oSearchTimer.Enabled = bIsStart;
                }
            }
            else
            {
                m_evtSearchEnable evtSearchEnable = new m_evtSearchEnable(SearchTimerEnable);
                object[] oParamList = new object[2];
                oParamList[0] = nInterval;
                oParamList[1] = bIsStart;

                this.BeginInvoke(evtSearchEnable, oParamList);
            }
        }

        /// <summary>
        /// Reflects the CM connection state. Off clears IsAttendantServiceReady, shows status image
        /// 3 with the culture-specific "off" tooltip, and disables the call splitter and the bottom
        /// panel. On shows image 2 with the "on" tooltip and re-enables both, but does not set
        /// IsAttendantServiceReady back to true.
        /// </summary>
        private void CMStatusChange(bool bEnable)
        {
            if (this.InvokeRequired == false)
            {
                Logger.Info("UI", " === bEnable[" + bEnable + "]");
                if (bEnable == false)
                {
                    m_oAttendantConsoleInfoManager.IsAttendantServiceReady = false;
                    m_pbStatusCM.Image = m_ImgListAttendantStatus.Images[3];
                    m_oToolTip.SetToolTip(m_pbStatusCM, m_oResources.GetString("StringCMOff", GlobalizationManager.GetCultureInfo()));

                    m_spltctnCall.Enabled = false;		
                    m_pnlBottomBottom.Enabled = false;
                }
                else
                {
                    m_pbStatusCM.Image = m_ImgListAttendantStatus.Images[2];
                    m_oToolTip.SetToolTip(m_pbStatusCM, m_oResources.GetString("StringCMOn", GlobalizationManager.GetCultureInfo()));
                   
                    m_spltctnCall.Enabled = true;
                    m_pnlBottomBottom.Enabled = true;
                }

                // m_bIsCMLogging always ends up as the inverse of bEnable, so it is true while the
                // CM status is off.
                m_bIsCMLogging = !bEnable;
            }
            else
            {
                // The m_evtLoginPannelEnableChange delegate takes a single bool, so PSStatusChange
                // uses it too.
                m_evtLoginPannelEnableChange evtLoginPannelEnableChange = new m_evtLoginPannelEnableChange(CMStatusChange);
                object[] oParamList = new object[1];
                oParamList[0] = bEnable;

                this.BeginInvoke(evtLoginPannelEnableChange, oParamList);
            }
        }

        /// <summary>
        /// Reflects the PS state with status image 5 for off and 4 for on, plus the matching
        /// resource tooltip. Unlike CMStatusChange, it enables or disables no controls.
        /// m_bIsPSLogging is set to the inverse of bEnable.
        /// </summary>
        private void PSStatusChange(bool bEnable)
        {
            if (this.InvokeRequired == false)
            {
                Logger.Info("UI", " === bEnable[" + bEnable + "]");
                if (bEnable == false)
                {
                    m_pbStatusPS.Image = m_ImgListAttendantStatus.Images[5];
                    m_oToolTip.SetToolTip(m_pbStatusPS, m_oResources.GetString("StringPSOff", GlobalizationManager.GetCultureInfo()));
                }
                else
                {
                    m_pbStatusPS.Image = m_ImgListAttendantStatus.Images[4];
                    m_oToolTip.SetToolTip(m_pbStatusPS, m_oResources.GetString("StringPSOn", GlobalizationManager.GetCultureInfo()));
                }

                m_bIsPSLogging = !bEnable;
            }
            else
            {
                m_evtLoginPannelEnableChange evtLoginPannelEnableChange = new m_evtLoginPannelEnableChange(PSStatusChange);
                object[] oParamList = new object[1];
                oParamList[0] = bEnable;

                this.BeginInvoke(evtLoginPannelEnableChange, oParamList);
            }
        }

        /// <summary>
        /// Only forwards the call; ChangeDirectoryUpdate handles thread marshaling.
        /// </summary>
        private void ChangeContactUpdateStatus(bool isStatus)
        {
            ChangeDirectoryUpdate(isStatus);
        }

        /// <summary>
        /// Draws the refresh button's "new" image when isStatus is true and the plain normal image
        /// otherwise. It does not check the button's Enabled flag, so it also replaces the disabled
        /// image.
        /// </summary>
        private void ChangeDirectoryUpdate(bool isStatus)
        {
            if (this.InvokeRequired == false)
            {
                if (isStatus)
                {
                    BitmapRegion.CreateControlRegion(m_btnRefreshDirectory, m_bmpRefreshDirectoryNew_normal);
                }
                else
                {
                    BitmapRegion.CreateControlRegion(m_btnRefreshDirectory, m_bmpRefreshDirectory_normal);
                }
            }
            else
            {
                m_evtChangeDirectoryUpdate evtChangeDirectoryUpdate = new m_evtChangeDirectoryUpdate(ChangeDirectoryUpdate);
                object[] oParamList = new object[1];
                oParamList[0] = isStatus;

                this.BeginInvoke(evtChangeDirectoryUpdate, oParamList);
            }
        }

        /// <summary>
        /// Sets Enabled on any control, queueing the change when called off the UI thread. As with
        /// SetControlText, the thread check uses the form.
        /// </summary>
        private void ControlEnableChange(Control oControl, bool bEnable)
        {
            if (this.InvokeRequired == false)
            {
                oControl.Enabled = bEnable;
            }
            else
            {
                m_evtControlEnableChange evtControlEnableChange = new m_evtControlEnableChange(ControlEnableChange);
                object[] oParamList = new object[2];
                oParamList[0] = oControl;
                oParamList[1] = bEnable;

                this.BeginInvoke(evtControlEnableChange, oParamList);
            }
        }

        /// <summary>
        /// Sets Visible in the same way. It reuses m_evtControlEnableChange because the (Control,
        /// bool) signature is the same.
        /// </summary>
        private void ControlShowChange(Control oControl, bool bShow)
        {
            if (this.InvokeRequired == false)
            {
                oControl.Visible = bShow;
            }
            else
            {
                m_evtControlEnableChange evtControlEnableChange = new m_evtControlEnableChange(ControlShowChange);
                object[] oParamList = new object[2];
                oParamList[0] = oControl;
                oParamList[1] = bShow;
                
                this.BeginInvoke(evtControlEnableChange, oParamList);
            }
        }

        /// <summary>
        /// The try covers both branches. On the UI thread it catches exceptions from
        /// DisplayUserStatus; off that thread it only catches a failing BeginInvoke. The queued
        /// call comes back into this method on the UI thread, where the same catch applies. Caught
        /// exceptions are logged as a stack trace at warning level and are not rethrown.
        /// </summary>
        private void MonitoringItemUpdate(MonitoringItem oMonitoringItem)
        {
            try
            {
                if (this.InvokeRequired == false)
                {
                    oMonitoringItem.DisplayUserStatus();
                }
                else
                {
                    m_evtMonitoringItemUpdate evtMonitoringItemUpdate = new m_evtMonitoringItemUpdate(MonitoringItemUpdate);
                    object[] oParamList = new object[1];
                    oParamList[0] = oMonitoringItem;

                    this.BeginInvoke(evtMonitoringItemUpdate, oParamList);
                }
            }
            catch (Exception e)
            {
                Logger.Warn("UI", e.StackTrace);
            }
        }

        /// <summary>
        /// Renames a tree node and sets its normal and selected image index. It logs and returns
        /// early when the node, its MWTreeView or its Tag is null. Other failures are logged and
        /// rethrown, which for a queued call happens on the UI thread.
        /// </summary>
        private void NodeUpdate(TreeNode oTreeNode, string sNodeName, int nImageIndex)
        {
            if (this.InvokeRequired == false)
            {
                try
                {
                    if (oTreeNode == null)
                    {
                        Logger.Info("UI", "==== NodeUpdate : oTreeNode is null");
                        return;
                    }

                    MWTreeView oTreeView = (MWTreeView)oTreeNode.TreeView;
                    if (oTreeView == null)
                    {
                        Logger.Info("UI", "==== NodeUpdate : oTreeView is null");
                        return;
                    }

                    // After the update the node stays deselected; nothing in this method selects
                    // it again.
                    if (oTreeNode == oTreeView.SelNode)
                    {
                        // 선택된 상태가 지속되는 경우 최적화를 위해 update중 이벤트가
                        // 처리되지 않게 처리함
                        oTreeView.DeselectNode(oTreeView.SelNode, true);
                    }

                    NodeInfo oNodeInfo = (NodeInfo)oTreeNode.Tag;
                    if (oNodeInfo == null)
                    {
                        Logger.Info("UI", "==== NodeUpdate : oNodeInfo is null");
                        return;
                    }

                    // A non-group node's Tag must be a UserInfo, or this cast throws. DisplayName
                    // is updated even when sNodeName is empty, while the node Text below keeps its
                    // old value in that case.
                    if (oNodeInfo.IsGroup == false)
                    {
                        UserInfo oUserInfo = (UserInfo)oTreeNode.Tag;
                        oUserInfo.DisplayName = sNodeName;
                    }

                    // BeginUpdate and EndUpdate bracket the changes so the tree repaints once.
                    // Every return after this point calls EndUpdate first.
                    oTreeNode.TreeView.BeginUpdate();

                    // An empty name leaves the node's current text in place.
                    if (sNodeName.Length > 0)
                    {
                        oTreeNode.Text = sNodeName;
                    }
                    
                    // Group and user nodes get the same index for both the normal and the selected
                    // image.
                    if (oNodeInfo.IsGroup == false)
                    {
                        UserInfo oUserInfo = (UserInfo)oTreeNode.Tag;
                        if (oUserInfo == null)
                        {
                            Logger.Info("UI", "==== NodeUpdate : oUserInfo is null");
                            // EndUpdate is called before this early return so the BeginUpdate
                            // above stays balanced.
                            oTreeNode.TreeView.EndUpdate();
                            return;
                        }

                        oTreeNode.ImageIndex = nImageIndex;
                        oTreeNode.SelectedImageIndex = nImageIndex;
                    }
                    else
                    {
                        oTreeNode.ImageIndex = nImageIndex;
                        oTreeNode.SelectedImageIndex = nImageIndex;
                    }

                    oTreeNode.TreeView.EndUpdate();
                }
                catch (Exception e)
                {
                    Logger.Error("UI", e.StackTrace);
                    throw e;
                }
            }
            else
            {
                // The three arguments go into the array in the order of the m_evtNodeUpdate
                // parameters.
                m_evtNodeUpdate evtNodeUpdate = new m_evtNodeUpdate(NodeUpdate);
                object[] oParamList = new object[3];
                oParamList[0] = oTreeNode;
                oParamList[1] = sNodeName;
                oParamList[2] = nImageIndex;

                this.BeginInvoke(evtNodeUpdate, oParamList);
            }
        }

        /// <summary>
        /// Clears the directory list through m_oIntraListManager and then empties the search list.
        /// On the UI thread, ClearSearchList's own check passes, so it runs directly.
        /// </summary>
        private void ClearDirectoryListControls()
        {
            if (this.InvokeRequired == false)
            {
                m_oIntraListManager.Clear();
                
                ClearSearchList();
            }
            else
            {
                // A method with no parameters is queued by passing the delegate to BeginInvoke
                // without an argument array.
                m_evtClearDirectoryControls evtClearDirectoryControls = new m_evtClearDirectoryControls(ClearDirectoryListControls);

                this.BeginInvoke(evtClearDirectoryControls);
            }
        }

        /// <summary>
        /// Empties the XPTable search rows inside BeginUpdate and EndUpdate, then clears
        /// m_htSearchListTable, so the rows shown and that table are emptied together.
        /// </summary>
        private void ClearSearchList()
        {
            if (this.InvokeRequired == false)
            {
                m_oTableSearch.BeginUpdate();
                m_oTableModelSearch.Rows.Clear();		// for XPTable
                m_oTableSearch.EndUpdate();

                m_htSearchListTable.Clear();			// for SearchList

                return;
            }
            else
            {
                m_evtClearSearchList evtClearSearchList = new m_evtClearSearchList(ClearSearchList);

                this.BeginInvoke(evtClearSearchList);
            }
        }
        
        /// <summary>
        /// Re-sorts the search table on the status column. Off the UI thread the sort is queued and
        /// runs after any updates already queued before it.
        /// </summary>
        private void SortSearchList()
        {
            if (this.InvokeRequired == false)
            {
				int nSortingColumnModel = 4;				//  Status 소팅 기준 컬럼 모델 번호
                this.m_oTableSearch.Sort(nSortingColumnModel);
            }
            else
            {
                m_evtSortSearchList evtSortSearchList = new m_evtSortSearchList(SortSearchList);

                this.BeginInvoke(evtSortSearchList);
            }
        }
        
        /// <summary>
        /// Empties the queue call table inside an update bracket. It reuses the
        /// m_evtClearSearchList delegate type because that signature also takes no parameters.
        /// </summary>
        private void ClearQueueCallList()
        {
            if (this.InvokeRequired == false)
            {
                m_oTableQueue.BeginUpdate();
                m_oTableModelQueue.Rows.Clear();		// for XPTable
                m_oTableQueue.EndUpdate();

                return;
            }
            else
            {
                m_evtClearSearchList evtClearSearchList = new m_evtClearSearchList(ClearQueueCallList);

                this.BeginInvoke(evtClearSearchList);
                return;
            }
        }

        #endregion

    }
}
