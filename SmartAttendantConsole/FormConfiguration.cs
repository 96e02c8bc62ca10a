/*
 * Edits console settings in a modal dialog and, while a login exists, also edits the per-line
 * forwarding, call waiting and passwords kept on the server. The constructor copies
 * AttendantConsoleInfoManager values into the controls, then sends forward-info and call-waiting
 * queries. Their replies come back through SessionEvent and are merged by address into
 * m_oAddressInfoList. Control change handlers write edits into that list through the Set* helpers,
 * which raise the Changed flags that m_btnOk_Click uses to choose which set requests to send.
 * m_btnOk_Click saves the local settings, sends and counts those requests, and each reply handler
 * counts down and closes the form at zero. The server tables edit the manager's server lists
 * directly, and a strip of buttons picks the page of a TabControl whose own headers are clipped
 * away.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Drawing;

using System.Reflection;
using System.Data;
using System.Collections;

using System.Windows.Forms;
using System.Timers;

using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Settings dialog that edits the shared AttendantConsoleInfoManager in place. When a call or
	/// presence server login exists, it also sends forwarding, call-waiting and password changes to
	/// the server. Replies arrive through SessionEvent, and the dialog stays open until every
	/// counted request has been answered.
	/// </summary>
	public class FormConfiguration : System.Windows.Forms.Form
	{
		#region Define

		public const int DISPLAY_NAME_MAX_LEN = 40;

		#endregion
		
		#region DelegateDefine

		/// <summary>
		/// Matches the parameterless Form.Close signature. EnvConfigFrm_Closed uses it to queue a
		/// Close call for each owned form instead of calling Close directly while this form is
		/// closing.
		/// </summary>
		public delegate void m_evtFrmClose();
		/// <summary>
		/// Signatures used with BeginInvoke, so message boxes and address selection triggered by
		/// session events run on the form's UI thread.
		/// </summary>
		public delegate void m_evtShowMessageBox(string sText, string sCaption, MessageBoxButtons enButton, MessageBoxIcon enIcon);
		public delegate void m_evtSelectAddress(int nIndex);

		#endregion

		#region FormEventHandler

		/// <summary>
		/// Reached only through BeginInvoke from the session reply handlers, so the message box is
		/// shown on the UI thread.
		/// </summary>
		private void FrmEvt_ShowMessageBox(string sText, string sCaption, MessageBoxButtons enButton, MessageBoxIcon enIcon)
		{
			// This runs from a queued BeginInvoke, so the reply handler that queued it has already
			// finished. That handler's m_nRequestCount update, and any Close it triggered, happen
			// before this box appears.
			MessageBox.Show(sText, sCaption, enButton, enIcon);
		}

		/// <summary>
		/// Setting SelectedIndex raises m_cbxAddress_SelectedIndexChanged, which copies that
		/// address's stored forward and call-waiting state into the controls.
		/// </summary>
		private void FrmEvt_SelectAddress(int nIndex)
		{
			// Assigning the index that is already selected raises no SelectedIndexChanged. In that
			// case the controls are not refreshed from m_oAddressInfoList.
			m_cbxAddress.SelectedIndex = nIndex;
		}

		#endregion

		#region Private Member Varient

		/// <summary>
		/// The caller passes in this shared object and the form edits it in place. Server-list add,
		/// modify and remove change its lists immediately, so Cancel does not undo those edits in
		/// memory. The OK button writes the rest of the values and calls SaveData.
		/// </summary>
		private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager = null;

		/// <summary>
		/// Holds one PhoneAddressItem per phone address. Items are built from forward-info and
		/// call-waiting replies and edited by the forward and call-waiting controls. The OK button
		/// sends only items whose Changed flags are set.
		/// </summary>
		private ArrayList m_oAddressInfoList = new ArrayList();
		private ArrayList m_oAddressMediaServiceInfoList = new ArrayList();

		/// <summary>
		/// Counts set requests sent by the OK button that have not been answered yet. Each set
		/// reply decrements it, and the form closes when it reaches zero, so every increment needs
		/// one matching reply.
		/// </summary>
		private int m_nRequestCount = 0;
		/// <summary>
		/// Created before InitializeComponent so the column header texts can be read right after
		/// it. Every lookup passes GlobalizationManager.GetCultureInfo(), so the culture chosen in
		/// the application picks the string.
		/// </summary>
		private System.Resources.ResourceManager m_oResources;

		#endregion

		#region Designer Controls

		/// <summary>
		/// Designer container. The two context menus are created with it, and Dispose releases it
		/// together with them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl m_tabConfigFeature;
		private System.Windows.Forms.TabPage m_tpGeneral;
		private System.Windows.Forms.Panel m_pnlGeneral;
		private System.Windows.Forms.GroupBox m_gbAlphaBlend;
		private System.Windows.Forms.PictureBox pictureBox16;
		/// <summary>
		/// Trackbar whose range, 0 to 40, is set in InitializeComponent. Its value is the stored
		/// AlphaBlend and, through the (value + 20) / 60 formula, the form's Opacity.
		/// </summary>
		private EConTech.Windows.MACUI.MACTrackBar m_trbMacAlphaBlend;
		private System.Windows.Forms.GroupBox m_gbView;
		private System.Windows.Forms.Label label25;
		/// <summary>
		/// Drop-down list filled with two resource strings. The constructor and m_btnOk_Click both
		/// treat index 0 as en-US and any other index as ko-KR, so the item order in the resources
		/// must keep that meaning.
		/// </summary>
		private System.Windows.Forms.ComboBox m_cbLanguage;
		private System.Windows.Forms.CheckBox m_ckLanguage;
		private System.Windows.Forms.CheckBox m_ckAlwaysTop;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.GroupBox m_gbLogin;
		private System.Windows.Forms.CheckBox m_ckAutoLogin;
		private System.Windows.Forms.CheckBox m_ckAutoStart;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TabPage m_tpPhone;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.GroupBox m_gbAccessCode;
		private System.Windows.Forms.CheckBox m_ckUseExternalPrefix;
		private System.Windows.Forms.Label m_lbConferenceAccessCode;
		private System.Windows.Forms.TextBox m_tbConferenceAccessCode;
		private System.Windows.Forms.TextBox m_tbExternalPrefix;
		private System.Windows.Forms.GroupBox m_gbPhoneNumber;
		/// <summary>
		/// Drop-down list of phone addresses. Its SelectedItem string is the key that every forward
		/// and call-waiting handler passes to the Set* helpers, and -1 as SelectedIndex makes those
		/// handlers skip recording.
		/// </summary>
		private System.Windows.Forms.ComboBox m_cbxAddress;
		private System.Windows.Forms.Label m_lbSeletPhoneNumberInfo;
		private System.Windows.Forms.GroupBox m_gbCallWaiting;
		private System.Windows.Forms.CheckBox m_ckCallWaiting;
		private System.Windows.Forms.GroupBox m_gbForward;
		private System.Windows.Forms.CheckBox m_ckForwardNoAnswerVMail;
		private System.Windows.Forms.CheckBox m_ckForwardBusyVMail;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox m_ckForwardAllVMail;
		private System.Windows.Forms.CheckBox m_ckForwardNoAnswer;
		private System.Windows.Forms.CheckBox m_ckForwardBusy;
		private System.Windows.Forms.CheckBox m_ckForwardAll;
		private System.Windows.Forms.TextBox m_tbForwardNoAnswer;
		private System.Windows.Forms.TextBox m_tbForwardBusy;
		private System.Windows.Forms.TextBox m_tbForwardAll;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabPage m_tpAttendant;
		private System.Windows.Forms.Panel m_pnlAttendant;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.TabPage m_tpPrivacy;
		private System.Windows.Forms.Panel m_pnlPrivacy;
		private System.Windows.Forms.PictureBox pictureBox11;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.GroupBox m_gbVoiceMailPassword;
		private System.Windows.Forms.TextBox m_tbConfirmVoiceMailPassword;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox m_tbCurrentVoiceMailPassword;
		private System.Windows.Forms.TextBox m_tbNewVoiceMailPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox m_gbLoginPassword;
		private System.Windows.Forms.TextBox m_tbConfirmLoginPassword;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox m_tbCurrentLoginPassword;
		private System.Windows.Forms.TextBox m_tbNewLoginPassword;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage m_tpCallManager;
		private System.Windows.Forms.PictureBox pictureBox19;
		private System.Windows.Forms.GroupBox m_gbCallManager;
		private System.Windows.Forms.Button m_btnCMRemove;
		private System.Windows.Forms.Button m_btnCMModify;
		private System.Windows.Forms.Button m_btnCMAdd;
		/// <summary>
		/// Each row mirrors one entry of CallManagerServerList and carries that ServerItem in its
		/// Tag. The table is rebuilt from the list after every add, modify or remove.
		/// </summary>
		private XPTable.Models.Table m_oTableCallManager;
		private System.Windows.Forms.TabPage m_tpPresenceServer;
		private System.Windows.Forms.PictureBox pictureBox33;
		private System.Windows.Forms.GroupBox m_gbPresenceServer;
		private System.Windows.Forms.Button m_btnPSRemove;
		private System.Windows.Forms.Button m_btnPSModify;
		private System.Windows.Forms.Button m_btnPSAdd;
		/// <summary>
		/// Same row and Tag layout as the call manager table, built from PresenceServerList.
		/// </summary>
		private XPTable.Models.Table m_oTablePresenceServer;
		private System.Windows.Forms.Panel m_pnlBottom;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnOk;
		private XPTable.Models.ColumnModel m_oCMCallManager;
		private XPTable.Models.TableModel m_oTMCallManager;
		private XPTable.Models.ColumnModel m_oCMPresenceServer;
		private XPTable.Models.TableModel m_oTMPresenceServer;
		/// <summary>
		/// These buttons stand in for the clipped TabControl's headers. Their order matches the
		/// page order, and m_tabMenu_SelectedTabChanged and SelectTab keep the two in step.
		/// </summary>
		private Messir.Windows.Forms.TabStrip m_tabMenu;
		private Messir.Windows.Forms.TabStripButton m_tabGeneral;
		private Messir.Windows.Forms.TabStripButton m_tabCall;
		private Messir.Windows.Forms.TabStripButton m_tabAttendant;
		private Messir.Windows.Forms.TabStripButton m_tabPrivacy;
		private Messir.Windows.Forms.TabStripButton m_tabCallManager;
		private Messir.Windows.Forms.TabStripButton m_tabPresenceServer;
		private XPTable.Models.TextColumn m_tcPSIP;
		private XPTable.Models.TextColumn m_tcPSPort;
		private XPTable.Models.TextColumn m_tcPSStatus;
		private XPTable.Models.TextColumn m_tcCMIP;
		private XPTable.Models.TextColumn m_tcCMPort;
		private XPTable.Models.TextColumn m_tcCMStatus;
		private System.Windows.Forms.ContextMenuStrip m_cmsPresenceServer;
		private System.Windows.Forms.ContextMenuStrip m_cmsCallManager;
		private System.Windows.Forms.ToolStripMenuItem m_tsmiCMAdd;
		private System.Windows.Forms.ToolStripMenuItem m_tsmiCMModify;
		private System.Windows.Forms.ToolStripMenuItem m_tsmiCMRemove;
		private System.Windows.Forms.ToolStripMenuItem m_tsmiPSAdd;
		private System.Windows.Forms.ToolStripMenuItem m_tsmiPSModify;
		private System.Windows.Forms.ToolStripMenuItem m_tsmiPSRemove;
		private System.Windows.Forms.GroupBox m_gbServiceMode;
		private System.Windows.Forms.CheckBox m_ckbAutoServiceReady;
		private System.Windows.Forms.GroupBox m_gbAutoAnswer;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.CheckBox m_ckbAutoAnswer;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Range 5 to 400 with a default of 30, set in InitializeComponent. A stored
		/// AutoAnswerWaitTime outside that range makes the assignment in the constructor throw.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_udAnswerTime;
		private System.Windows.Forms.GroupBox m_gbQueueCallStatus;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Normal runs 10 to 380, alert 20 to 390 and warning 30 to 400. Each bound sits 10 above
		/// the one before, which leaves room for the gap of 10 that the ValueChanged handlers keep
		/// between neighbours.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_udQueueWaitNormal;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox m_pbQueueWaitWarningg;
		private System.Windows.Forms.NumericUpDown m_udQueueWaitWarning;
		private System.Windows.Forms.PictureBox m_pbQueueWaitAlert;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown m_udQueueWaitAlert;
		private System.Windows.Forms.PictureBox m_pbQueueWaitNormal;
		private System.Windows.Forms.TabPage m_tpMonitoring;
		private System.Windows.Forms.Panel m_pnlMonitoring;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox m_ckbAutoMonitoring;
		private System.Windows.Forms.PictureBox pictureBox12;
		private System.Windows.Forms.GroupBox m_gbMonitoringCallStatus;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.PictureBox m_pbMonitoringBusyWarning;
		private System.Windows.Forms.NumericUpDown m_udMonitoringBusyWarning;
		private System.Windows.Forms.PictureBox m_pbMonitoringBusyAlert;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown m_udMonitoringBusyAlert;
		private System.Windows.Forms.PictureBox m_pbMonitoringBusyNormal;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Same 10/20/30 minimums and 380/390/400 maximums as the queue group, with the same
		/// ordering handlers.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_udMonitoringBusyNormal;
		private System.Windows.Forms.PictureBox pictureBox25;
		private Messir.Windows.Forms.TabStripButton m_tabMonitoring;

		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// Requires a non-null manager. The window handle it creates belongs to the calling thread,
		/// and that thread is the one SessionEvent later marshals replies to through InvokeRequired
		/// and BeginInvoke.
		/// </summary>
		public FormConfiguration(AttendantConsoleInfoManager oAttendantConsoleInfoManager)
		{
			m_oResources = new System.Resources.ResourceManager("SmartAttendantConsole.MultiLanguage.FormConfiguration", Assembly.GetExecutingAssembly());

			// Wires every designer event handler. From here on, each control value assigned in
			// this constructor raises its handler when the value actually changes.
			InitializeComponent();
			
			// Header texts are set after InitializeComponent because ApplyResources there would
			// replace them. These use the culture chosen through GlobalizationManager rather than
			// the thread's UI culture.
			m_tcCMIP.Text = m_oResources.GetString("StringServerIP", GlobalizationManager.GetCultureInfo()); ;
			m_tcCMPort.Text = m_oResources.GetString("StringPort", GlobalizationManager.GetCultureInfo()); ;
			m_tcCMStatus.Text = m_oResources.GetString("StringStatus", GlobalizationManager.GetCultureInfo()); ;

			m_tcPSIP.Text = m_oResources.GetString("StringServerIP", GlobalizationManager.GetCultureInfo()); ;
			m_tcPSPort.Text = m_oResources.GetString("StringPort", GlobalizationManager.GetCultureInfo()); ;
			m_tcPSStatus.Text = m_oResources.GetString("StringStatus", GlobalizationManager.GetCultureInfo()); ;

			// Must be assigned before anything below reads settings. LoadCallManagerList,
			// LoadPresenceServerList and LoadAddressList all go through this field.
			this.m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;

			// Clips the TabControl to the area of one page so its own tab headers are cut off.
			// Pages are switched only through m_tabMenu (see m_tabMenu_SelectedTabChanged and
			// SelectTab).
			this.m_tabConfigFeature.Region = new Region(new Rectangle(this.m_tpGeneral.Left,this.m_tpGeneral.Top, this.m_tpGeneral.Width,this.m_tpGeneral.Height));
			
			// If the stored value is true, assigning Checked raises m_ckLanguage_CheckedChanged,
			// which already enables the combo. The if below covers the case where the default
			// false is unchanged and no event fires.
			this.m_ckLanguage.Checked = m_oAttendantConsoleInfoManager.IsSelectLanguage;

			if (this.m_ckLanguage.Checked)
			{
				m_cbLanguage.Enabled = true;
			}
			else
			{
				m_cbLanguage.Enabled = false;
			}


			// Only "en-US" maps to index 0; every other stored value shows index 1. The item order
			// of m_cbLanguage must match this mapping and the one in m_btnOk_Click.
			if ( this.m_oAttendantConsoleInfoManager.SelectLanguage == "en-US" )
			{
				m_cbLanguage.SelectedIndex = 0;
			}
			else
			{
				m_cbLanguage.SelectedIndex = 1;
			}

			// The server tables are filled before the login check below, so the server lists stay
			// editable while offline.
			LoadCallManagerList();
			LoadPresenceServerList();
						
			// Clamped to the trackbar Maximum of 40. The clamped value is also written back to the
			// settings.
			if( this.m_oAttendantConsoleInfoManager.AlphaBlend > 40 )
			{
				// The clamped value is written into the shared manager even if the dialog is later
				// cancelled. It reaches storage only when SaveData runs from m_btnOk_Click.
				this.m_oAttendantConsoleInfoManager.AlphaBlend = 40;
			}
			// AlphaBlend is stored unsigned (m_btnOk_Click casts to uint), so only the upper bound
			// needs clamping. After the clamp the value fits the trackbar's 0 to 40 range.
			this.m_trbMacAlphaBlend.Value = (int)this.m_oAttendantConsoleInfoManager.AlphaBlend;
			// Opacity is (value + 20) / 60. Trackbar 0 gives 20/60 ≈ 0.33 and 40 gives 60/60 =
			// 1.0, so the form never becomes fully transparent. m_trbMacAlphaBlend_Scroll uses the
			// same formula; keep the two in step.
			this.Opacity = ((double)m_trbMacAlphaBlend.Value + 20) / (double)60;

			this.m_ckAutoLogin.Checked = m_oAttendantConsoleInfoManager.IsAutoLogin;
			this.m_ckAutoStart.Checked = m_oAttendantConsoleInfoManager.IsAutoStart;
			this.m_ckAlwaysTop.Checked = m_oAttendantConsoleInfoManager.AlwaysTop;

			// As with the language box, a changed Checked value raises
			// m_ckUseExternalPrefix_CheckedChanged. The if below handles the unchanged default,
			// where no event fires.
			this.m_ckUseExternalPrefix.Checked = m_oAttendantConsoleInfoManager.IsUseExternalPrefix;
			this.m_tbExternalPrefix.Text = m_oAttendantConsoleInfoManager.ExternalPrefix;
			this.m_tbConferenceAccessCode.Text = m_oAttendantConsoleInfoManager.ConferenceAccessCode;
			if (this.m_ckUseExternalPrefix.Checked)
			{
				m_tbExternalPrefix.Enabled = true;
			}
			else
			{
				m_tbExternalPrefix.Enabled = false;
			}

			this.m_ckbAutoMonitoring.Checked = m_oAttendantConsoleInfoManager.IsAutoMonitoringRun;
			this.m_ckbAutoServiceReady.Checked = m_oAttendantConsoleInfoManager.IsAutoServiceReady;
			this.m_ckbAutoAnswer.Checked = m_oAttendantConsoleInfoManager.UseAutoAnswer;
			// NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside Minimum
			// and Maximum, so every stored time must fit the designer ranges of its control.
			this.m_udAnswerTime.Value = m_oAttendantConsoleInfoManager.AutoAnswerWaitTime;
			// Assigning these raises the ValueChanged handlers that keep normal < alert < warning.
			// A stored value that collides with a neighbour's current value moves that neighbour
			// by 10. For example, a stored normal of 60 against the default alert of 60 sets alert
			// to 70 before the stored alert is applied.
			this.m_udQueueWaitNormal.Value = m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime;
			this.m_udQueueWaitAlert.Value = m_oAttendantConsoleInfoManager.QueueCallWaitAlertTime;
			// Warning is applied last, and its handler may pull alert down again. Stored 30, 90
			// and 90: setting alert to 90 pushes warning from 90 to 100, then setting warning to
			// 90 pulls alert to 80. The form shows 30, 80 and 90.
			this.m_udQueueWaitWarning.Value = m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime;

			// Same order and cascade as the queue times, because the monitoring handlers repeat
			// the queue handlers' rules on their own controls.
			this.m_udMonitoringBusyNormal.Value = m_oAttendantConsoleInfoManager.MonitoringBusyNormalTime;
			this.m_udMonitoringBusyAlert.Value = m_oAttendantConsoleInfoManager.MonitoringBusyAlertTime;
			this.m_udMonitoringBusyWarning.Value = m_oAttendantConsoleInfoManager.MonitoringBusyWarningTime;
			// With neither login there is no session to ask. The per-line and password groups are
			// disabled, and the constructor stops before subscribing to SessionEvent or sending
			// any request. Local settings and server lists stay editable.
			if (m_oAttendantConsoleInfoManager.PSLogin == false && m_oAttendantConsoleInfoManager.CMLogin == false)
			{
				m_gbPhoneNumber.Enabled = false;
				m_gbCallWaiting.Enabled = false;
				m_gbForward.Enabled = false;

				m_gbLoginPassword.Enabled = false;
				m_gbVoiceMailPassword.Enabled = false;
				return;
			}

			// Subscribed only after the login check; replies to the requests below arrive through
			// this handler. The window handle is made first, because a reply that comes before
			// ShowDialog would otherwise fail in BeginInvoke.
			CreateHandle();
			// SessionEvent is static, so until EnvConfigFrm_Closed removes this handler the event
			// keeps the form reachable and keeps delivering replies to it.
			SessionCMEventManager.SessionEvent +=new SmartAttendantConsole.SELDALIO.SessionCMEventManager._sessionEvent(SessionEvent);
			
			// Without a terminal the address combo stays empty. The forward and call-waiting
			// handlers then return early, because no address is selected.
			if (m_oAttendantConsoleInfoManager.HasTerminal)
			{
				// The combo is filled before any request goes out, so it already holds the
				// addresses when the queued selection from Event_CallWaiting runs.
				LoadAddressList();
				
				// Collects the same address strings, in AddressList order, for the single
				// call-waiting query sent after the loop.
				ArrayList oAddressList = new ArrayList();
				
				for (int i = 0; i < m_oAttendantConsoleInfoManager.AddressList.Count; i++)
				{
					AddressInfo oAddressInfo = (AddressInfo)m_oAttendantConsoleInfoManager.AddressList[i];
					
					string sAddress = oAddressInfo.Address;
					
					// Sends one forward-info request per address. Each reply is merged into
					// m_oAddressInfoList by Event_ForwardInfo.
					SSCPCMProvider.SeldalioReqForwardInfo(0, sAddress);
										
					oAddressList.Add(sAddress);
				}
				// Call waiting is requested for all addresses in one request. Its reply also
				// selects the first address, which is what first fills the forward and
				// call-waiting controls.
				SSCPCMProvider.SeldalioReqCallWating(oAddressList, 0);
				
			}
		}

		/// <summary>
		/// Releases the designer container, and with it the context menus. base.Dispose then
		/// releases the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Combo items are the address strings in AddressList order. They are later matched against
		/// PhoneAddressItem.Address by string equality.
		/// </summary>
		private void LoadAddressList()
		{
			for (int i = 0; i < m_oAttendantConsoleInfoManager.AddressList.Count; i++)
			{
				AddressInfo oAddressInfo = (AddressInfo)m_oAttendantConsoleInfoManager.AddressList[i];
				
				string sAddress = oAddressInfo.Address;

				// Duplicates are added as separate items, but every lookup in m_oAddressInfoList
				// stops at the first PhoneAddressItem with an equal string.
				m_cbxAddress.Items.Add(sAddress);
			}
		}

		/// <summary>
		/// Dispatcher for session replies. Requests from this form pass 0 as their last argument,
		/// and only events with target 0 are handled; anything else is logged and dropped. Commands
		/// not listed fall to the default branch and are ignored. An event raised on the session
		/// thread is handled on the form's thread, where m_btnOk_Click counts the requests.
		/// Exceptions are logged and rethrown.
		/// </summary>
		private void SessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
		{
			// BeginInvoke queues the same call with the arguments boxed in an array and returns at
			// once, so the thread raising the event does not wait for the handler.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new SmartAttendantConsole.SELDALIO.SessionCMEventManager._sessionEvent(SessionEvent), new object[] {cmd, cmdType, target, requestMsg, arg});
				return;
			}
			try
			{
				// Used only for the log lines. The switch below compares the raw int against the
				// Cmds values.
				SmartAttendantConsole.SELDALIO.Cmds enCmd = (SmartAttendantConsole.SELDALIO.Cmds)cmd;

				Logger.Info("UI", "===========================================================================================");
				Logger.Info("UI", "===== Session Event cmd[" + cmd + "][" + enCmd.ToString() + "] cmdType[" + cmdType + "] target[" + target + "]");
				Logger.Info("UI", "===========================================================================================");
				if (target != 0)
				{
					Logger.Info("UI", "===== Not matched target message! cmd[" + cmd + "] target[" + target + "]");
					return;
				}
				switch (cmd)
				{
					#region CallManagerMessages

					case (int)Cmds.SELDALIO_ForwardInfo:
					{
						Event_ForwardInfo(arg, requestMsg);
						break;
					}
					case (int)Cmds.SELDALIO_ForwardSet:
					{
						Event_ForwardSet(arg, requestMsg);
						break;
					}
					case (int)Cmds.SELDALIO_CallWaiting:
					{
						Event_CallWaiting(arg, requestMsg);
						break;
					}
					case (int)Cmds.SELDALIO_CallWaitingSet:
					{
						Event_CallWaitingSet(arg, requestMsg);
						break;
					}
					case (int)Cmds.SELDALIO_LoginPasswordSet:
					{
						Event_LoginPasswordSet(arg, requestMsg);
						break;
					}
					case (int)Cmds.SELDALIO_VoiceMailPasswordSet:
					{
						Event_VoiceMailPasswordSet(arg, requestMsg);
						break;
					}
					#endregion

					default:
						break;
				}

			}
			catch (Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				throw e;
			}
		}

		/// <summary>
		/// Handles the reply to the voice-mail password request. A failure shows a warning through
		/// BeginInvoke. Success or failure, the reply counts against m_nRequestCount. A reply
		/// without an SELDALIOResult is skipped and not counted.
		/// </summary>
		public void Event_VoiceMailPasswordSet(object argument, object requestMsg)
		{
			// The as-cast gives null both for a missing argument and for one of another type, and
			// both are skipped without touching m_nRequestCount.
			SELDALIOResult oResult = argument as SELDALIOResult;
			if (oResult == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			if (oResult.ResultId != (int)SeldalioResultCode.SUCCESS_RESULT_CODE)
			{
				Logger.Info("UI", "======= Voice Mail 암호 변경 실패! resultCode["+ oResult.ResultId+"]");

				m_evtShowMessageBox evt = new m_evtShowMessageBox(this.FrmEvt_ShowMessageBox);
				object[] vObj = new object[4];
				vObj[0] = "Failed to modify voice mail password.";
				vObj[1] = "Voice mail password setting";
				vObj[2] = MessageBoxButtons.OK;
				vObj[3] = MessageBoxIcon.Warning;
				// Queued rather than shown here, so the decrement and any Close below run first.
				// The same pattern is used by every reply handler in this file.
				this.BeginInvoke(evt, vObj);

				m_nRequestCount--;
				if (m_nRequestCount == 0)
				{
					// Close on the last outstanding reply is what ends a dialog that m_btnOk_Click
					// left open after sending requests.
					this.Close();
				}
				return;
			}

			Logger.Info("UI", "======= Voice Mail 암호 변경 성공");

			m_nRequestCount--;
			if (m_nRequestCount == 0)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Handles the reply to the login password request. Only on success is the new password
		/// stored locally and saved, so later changes in m_btnOk_Click are checked against it.
		/// </summary>
		public void Event_LoginPasswordSet(object argument, object requestMsg)
		{
			SELDALIOResult oResult = argument as SELDALIOResult;
			if (oResult == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			if (oResult.ResultId != (int)SeldalioResultCode.SUCCESS_RESULT_CODE)
			{
				Logger.Info("UI", "======= Login 암호 변경 실패! resultCode["+ oResult.ResultId+"]");

				m_evtShowMessageBox evt = new m_evtShowMessageBox(this.FrmEvt_ShowMessageBox);
				object[] vObj = new object[4];
				vObj[0] = m_oResources.GetString("StringMessageBoxFailModifyPassword.Text", GlobalizationManager.GetCultureInfo());
				vObj[1] = m_oResources.GetString("StringMessageBoxFailModifyPassword.Caption", GlobalizationManager.GetCultureInfo());
				vObj[2] = MessageBoxButtons.OK;
				vObj[3] = MessageBoxIcon.Warning;
				this.BeginInvoke(evt, vObj);

				m_nRequestCount--;
				if (m_nRequestCount == 0)
				{
					this.Close();
				}
				return;
			}

			Logger.Info("UI", "======= Login 암호 성공");
			// Reads the text box when the reply arrives, so the stored password is whatever the
			// box holds at that moment.
			m_oAttendantConsoleInfoManager.UserPassword = m_tbNewLoginPassword.Text;
			// A second save, after the one in m_btnOk_Click, so the accepted password also reaches
			// storage.
			m_oAttendantConsoleInfoManager.SaveData();

			m_nRequestCount--;
			if (m_nRequestCount == 0)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Handles the reply to a forward-info request sent by the constructor. These requests are
		/// not counted, so neither branch touches m_nRequestCount.
		/// </summary>
		public void Event_ForwardInfo(object argument, object requestMsg)
		{
			SELDALIOForwardInfo oSELDALIOForwardInfo = argument as SELDALIOForwardInfo;
			if (oSELDALIOForwardInfo == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			if (oSELDALIOForwardInfo.ResultId != (int)SeldalioResultCode.SUCCESS_RESULT_CODE)
			{
				Logger.Info("UI", "======= Forward 정보 요청 실패! resultCode["+ oSELDALIOForwardInfo.ResultId+"]");

				m_evtShowMessageBox evt = new m_evtShowMessageBox(this.FrmEvt_ShowMessageBox);
				object[] vObj = new object[4];
				vObj[0] = m_oResources.GetString("StringMessageBoxFailGetForwardInfo.Text", GlobalizationManager.GetCultureInfo());
				vObj[1] = m_oResources.GetString("StringMessageBoxFailGetForwardInfo.Caption", GlobalizationManager.GetCultureInfo());
				vObj[2] = MessageBoxButtons.OK;
				vObj[3] = MessageBoxIcon.Warning;
				this.BeginInvoke(evt, vObj);
				return;
			}

			Logger.Info("UI", "======= Forward 정보수신 성공");			

			// Stores the list without updating the controls; it is shown once its address is
			// selected (see Event_CallWaiting).
			AddForwardInfo(oSELDALIOForwardInfo.Address, oSELDALIOForwardInfo.ForwardList);
		}

		/// <summary>
		/// Handles the reply to one forward-set request. m_btnOk_Click sends one such request per
		/// forward item of every changed address, and each one is counted.
		/// </summary>
		public void Event_ForwardSet(object argument, object requestMsg)
		{
			SELDALIOResult oResult = argument as SELDALIOResult;
			if (oResult == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			if (oResult.ResultId != (int)SeldalioResultCode.SUCCESS_RESULT_CODE)
			{
				Logger.Info("UI", "======= Forward 변경 실패! resultCode["+ oResult.ResultId+"]");

				m_evtShowMessageBox evt = new m_evtShowMessageBox(this.FrmEvt_ShowMessageBox);
				object[] vObj = new object[4];
				vObj[0] = m_oResources.GetString("StringMessageBoxFailModifyForwardInfo.Text", GlobalizationManager.GetCultureInfo());
				vObj[1] = m_oResources.GetString("StringMessageBoxFailModifyForwardInfo.Caption", GlobalizationManager.GetCultureInfo());
				vObj[2] = MessageBoxButtons.OK;
				vObj[3] = MessageBoxIcon.Warning;
				this.BeginInvoke(evt, vObj);

				m_nRequestCount--;
				if (m_nRequestCount == 0)
				{
					this.Close();
				}
				return;
			}

			Logger.Info("UI", "======= Forward 설정 성공");

			// With several counted requests outstanding, the reply that brings the count to zero
			// closes the form, whichever request it answers and in whatever order the replies
			// arrive.
			m_nRequestCount--;
			if (m_nRequestCount == 0)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Handles the reply to the call-waiting query sent by the constructor; it is not counted
		/// in m_nRequestCount.
		/// </summary>
		public void Event_CallWaiting(object argument, object requestMsg)
		{
			SELDALIOCallWaiting oSELDALIOCallWaiting = argument as SELDALIOCallWaiting;
			if (oSELDALIOCallWaiting == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			if (oSELDALIOCallWaiting.ResultId != (int)SeldalioResultCode.SUCCESS_RESULT_CODE)
			{
				Logger.Info("UI", "======= Call Waiting 정보 요청 실패! resultCode["+ oSELDALIOCallWaiting.ResultId+"]");

				m_evtShowMessageBox evt = new m_evtShowMessageBox(this.FrmEvt_ShowMessageBox);
				object[] vObj = new object[4];
				vObj[0] = m_oResources.GetString("StringMessageBoxFailGetCallWaitInfo.Text", GlobalizationManager.GetCultureInfo());
				vObj[1] = m_oResources.GetString("StringMessageBoxFailGetCallWaitInfo.Caption", GlobalizationManager.GetCultureInfo());
				vObj[2] = MessageBoxButtons.OK;
				vObj[3] = MessageBoxIcon.Warning;
				this.BeginInvoke(evt, vObj);
				return;
			}

			Logger.Info("UI", "======= Call Waiting 정보수신 성공");			

			// Each entry is merged by address. Addresses in the reply that are missing from the
			// combo are stored but can never be selected, so their controls are never shown.
			for (int i = 0; i < oSELDALIOCallWaiting.CallWaitingList.Count; i++)
			{
				CallWaitingItem oItem = (CallWaitingItem)oSELDALIOCallWaiting.CallWaitingList[i];
				AddCallWaiting(oItem.Address, oItem.Enable);
			}

			// Selecting index 0 fills the controls for the first address from whatever
			// m_oAddressInfoList holds at this moment. Forward info that arrives later for that
			// address appears only after the address is selected again. With an empty list nothing
			// is selected and the controls stay blank.
			if (oSELDALIOCallWaiting.CallWaitingList.Count > 0)
			{
				m_evtSelectAddress evt = new m_evtSelectAddress(this.FrmEvt_SelectAddress);
				object[] vObj = new object[1];
				vObj[0] = 0;
				// Queued so that the selection, and the control updates it raises through
				// m_cbxAddress_SelectedIndexChanged, run after this handler returns.
				this.BeginInvoke(evt, vObj);
			}
		}

		/// <summary>
		/// Handles the reply to a call-waiting set request.
		/// </summary>
		public void Event_CallWaitingSet(object argument, object requestMsg)
		{
			SELDALIOResult oResult = argument as SELDALIOResult;

			if (oResult == null)
			{
				Logger.Warn("UI","Argument is null!. Skip event");
				return;
			}

			if (oResult.ResultId != (int)SeldalioResultCode.SUCCESS_RESULT_CODE)
			{
				Logger.Info("UI", "======= Call Waiting 변경 실패! resultCode["+ oResult.ResultId+"]");

				m_evtShowMessageBox evt = new m_evtShowMessageBox(this.FrmEvt_ShowMessageBox);
				object[] vObj = new object[4];
				vObj[0] = m_oResources.GetString("StringMessageBoxFailModifyCallWaitInfo.Text", GlobalizationManager.GetCultureInfo());
				vObj[1] = m_oResources.GetString("StringMessageBoxFailModifyCallWaitInfo.Caption", GlobalizationManager.GetCultureInfo());
				vObj[2] = MessageBoxButtons.OK;
				vObj[3] = MessageBoxIcon.Warning;
				this.BeginInvoke(evt, vObj);

				m_nRequestCount--;
				if (m_nRequestCount == 0)
				{
					this.Close();
				}
				return;
			}

			Logger.Info("UI", "======= Call Waiting 설정 성공");

			m_nRequestCount--;
			if (m_nRequestCount == 0)
			{
				this.Close();
			}
		}


		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Page indexes follow ConfigTabTypes and the order in which the pages were added to
		/// m_tabConfigFeature: General, Phone, Attendant, Monitoring, Privacy, CallManager,
		/// PresenceServer. The case numbers below must keep that order, so the strip button matches
		/// the page shown.
		/// </summary>
		public void SelectTab(ConfigTabTypes enTabTypes)
		{
			// The switch reads SelectedIndex back rather than the enum value, so the strip button
			// follows the page the TabControl actually selected.
			this.m_tabConfigFeature.SelectedIndex = (int)enTabTypes;
			switch(this.m_tabConfigFeature.SelectedIndex)
			{
				case 0:
				{
					m_tabMenu.SelectedTab = this.m_tabGeneral;
					break;
				}
				case 1:
				{
					m_tabMenu.SelectedTab = this.m_tabCall;
					break;
				}
				case 2:
				{
					m_tabMenu.SelectedTab = this.m_tabAttendant;
					break;
				}
				case 3:
				{
					m_tabMenu.SelectedTab = this.m_tabMonitoring;
					break;
				}
				case 4:
				{
					m_tabMenu.SelectedTab = this.m_tabPrivacy;
					break;
				}
				case 5:
				{
					m_tabMenu.SelectedTab = this.m_tabCallManager;
					break;
				}
				case 6:
				{
					m_tabMenu.SelectedTab = this.m_tabPresenceServer;
					break;
				}
				default:
				{
					Logger.Info("UI", "Do not found Tab [" + enTabTypes.ToString() + "]");
					break;
				}
			
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Order matters. Local settings are written and saved first; server-side changes are
		/// validated and sent afterwards. A failed password check returns with the dialog open, but
		/// the local settings are already saved. The dialog closes here only when no request was
		/// sent; otherwise the last reply closes it.
		/// </summary>
		private void m_btnOk_Click(object sender, System.EventArgs e)
		{
			//IsAutoStart
			if (m_oAttendantConsoleInfoManager.IsAutoStart != m_ckAutoStart.Checked)
			{
				// Both branches open the Run key with CreateSubKey, which opens the key if it
				// exists and creates it otherwise, under the current user only.
				Microsoft.Win32.RegistryKey oRegistryKey = null;
				if (m_ckAutoStart.Checked)
				{
					// Adds or removes the per-user Windows Run entry so the console starts at
					// logon. Both branches must use the same value name.
					oRegistryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
					// The value is the running executable's path. The entry is rewritten only when
					// the check box changes, so a moved program keeps the old path until then.
					oRegistryKey.SetValue("SmartAttendantConsole", System.Windows.Forms.Application.ExecutablePath);
					oRegistryKey.Close();
				}
				else
				{
					oRegistryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
					// false: no exception when the value does not exist.
					oRegistryKey.DeleteValue("SmartAttendantConsole", false);
					oRegistryKey.Close();
				}
				// Updated only inside this branch, so an unchanged setting never touches the
				// registry.
				m_oAttendantConsoleInfoManager.IsAutoStart = m_ckAutoStart.Checked;
			}

			// Toggling the override check box, or picking a language other than the stored one,
			// shows the language message and sets DialogResult.Yes.
			if (m_oAttendantConsoleInfoManager.IsSelectLanguage != m_ckLanguage.Checked)
			{
				MessageBox.Show(m_oResources.GetString("StringLanguageMsg", GlobalizationManager.GetCultureInfo()), m_oResources.GetString("StringLanguageMsgCaption", GlobalizationManager.GetCultureInfo()),  MessageBoxButtons.OK, MessageBoxIcon.Information);
				// On a form shown with ShowDialog, a DialogResult other than None ends the dialog
				// once this handler returns. That applies to both places in this method that set
				// Yes.
				this.DialogResult = DialogResult.Yes;
			}
			else
			{
				string sDestLanguage =  "";
				// Must match the constructor mapping: index 0 is "en-US", anything else is
				// "ko-KR".
				if (m_cbLanguage.SelectedIndex == 0)
				{
					sDestLanguage = "en-US";
				}
				else
				{
					sDestLanguage = "ko-KR";
				}

				// Compared with the stored value before it is overwritten below, so only a real
				// change of language shows the message.
				if (sDestLanguage != this.m_oAttendantConsoleInfoManager.SelectLanguage)
				{
					MessageBox.Show(m_oResources.GetString("StringLanguageMsg", GlobalizationManager.GetCultureInfo()), m_oResources.GetString("StringLanguageMsgCaption", GlobalizationManager.GetCultureInfo()),  MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.DialogResult = DialogResult.Yes;
				}
			}
			
			if (m_ckLanguage.Checked)
			{
				m_oAttendantConsoleInfoManager.IsSelectLanguage = true;

				if (m_cbLanguage.SelectedIndex == 0)
				{
					m_oAttendantConsoleInfoManager.SelectLanguage = "en-US";
				}
				else
				{
					m_oAttendantConsoleInfoManager.SelectLanguage = "ko-KR";
				}
			}
			else
			{
				// Unchecking clears only the flag; the stored SelectLanguage is kept.
				m_oAttendantConsoleInfoManager.IsSelectLanguage = false;
			}

			if (m_oAttendantConsoleInfoManager.IsSelectLanguage)
			{
				
				// Applied to GlobalizationManager right away, so the message boxes later in this
				// method already use the new culture.
				GlobalizationManager.SetCultureInfo(m_oAttendantConsoleInfoManager.SelectLanguage);
			}
			// Stored in trackbar units 0..40, not as opacity.
			m_oAttendantConsoleInfoManager.AlphaBlend = (uint)this.m_trbMacAlphaBlend.Value;
			m_oAttendantConsoleInfoManager.IsAutoLogin = m_ckAutoLogin.Checked;
			m_oAttendantConsoleInfoManager.AlwaysTop = m_ckAlwaysTop.Checked;
			m_oAttendantConsoleInfoManager.ConferenceAccessCode = this.m_tbConferenceAccessCode.Text;
			m_oAttendantConsoleInfoManager.IsUseExternalPrefix = m_ckUseExternalPrefix.Checked;
			m_oAttendantConsoleInfoManager.ExternalPrefix = this.m_tbExternalPrefix.Text;			
	
			m_oAttendantConsoleInfoManager.IsAutoMonitoringRun = m_ckbAutoMonitoring.Checked;
			m_oAttendantConsoleInfoManager.IsAutoServiceReady = m_ckbAutoServiceReady.Checked; 
			m_oAttendantConsoleInfoManager.UseAutoAnswer = m_ckbAutoAnswer.Checked;
			m_oAttendantConsoleInfoManager.AutoAnswerWaitTime = (int)m_udAnswerTime.Value;
			m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime = (int)m_udQueueWaitNormal.Value;
			m_oAttendantConsoleInfoManager.QueueCallWaitAlertTime = (int)m_udQueueWaitAlert.Value;
			m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime = (int)m_udQueueWaitWarning.Value;

			m_oAttendantConsoleInfoManager.MonitoringBusyNormalTime = (int)m_udMonitoringBusyNormal.Value;
			m_oAttendantConsoleInfoManager.MonitoringBusyAlertTime = (int)m_udMonitoringBusyAlert.Value;
			m_oAttendantConsoleInfoManager.MonitoringBusyWarningTime = (int)m_udMonitoringBusyWarning.Value;
			
			// The counts are synced from the lists edited on the server tabs before saving.
			m_oAttendantConsoleInfoManager.TotalPresenceServerCount = m_oAttendantConsoleInfoManager.PresenceServerList.Count;
			m_oAttendantConsoleInfoManager.TotalCallManagerServerCount = m_oAttendantConsoleInfoManager.CallManagerServerList.Count;


			m_oAttendantConsoleInfoManager.SaveData();
			
			// Password, forward and call-waiting changes are sent only when CMLogin is set.
			if (m_oAttendantConsoleInfoManager.CMLogin)
			{

				// An empty new-password box means the login password is not being changed.
				if (m_tbNewLoginPassword.Text.Length != 0)
				{
					// The current password is checked locally against the stored one before
					// anything is sent.
					if (m_tbCurrentLoginPassword.Text != m_oAttendantConsoleInfoManager.UserPassword)
					{
						MessageBox.Show(m_oResources.GetString("StringMessageBoxFailUnmatchPassword.Text", GlobalizationManager.GetCultureInfo()),
						m_oResources.GetString("StringMessageBoxFailUnmatchPassword.Caption", GlobalizationManager.GetCultureInfo()), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					if (m_tbNewLoginPassword.Text != m_tbConfirmLoginPassword.Text)
					{
						MessageBox.Show(m_oResources.GetString("StringMessageBoxFailUnmatchNewPassword.Text", GlobalizationManager.GetCultureInfo()),
						m_oResources.GetString("StringMessageBoxFailUnmatchNewPassword.Caption", GlobalizationManager.GetCultureInfo()), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					// Counted; the reply is handled by Event_LoginPasswordSet.
					SSCPCMProvider.SeldalioReqLoginPasswordSet(m_oAttendantConsoleInfoManager.UserId, m_tbCurrentLoginPassword.Text, m_tbNewLoginPassword.Text, 0);
					m_nRequestCount++;
				}

				// The current voice-mail password is only checked for being non-empty. A wrong
				// value comes back as a failed reply in Event_VoiceMailPasswordSet.
				if (m_tbNewVoiceMailPassword.Text.Length != 0)
				{
					if (m_tbCurrentVoiceMailPassword.Text.Length == 0)
					{
						MessageBox.Show(m_oResources.GetString("StringMessageBoxEmptyVoiceMailPassword.Text", GlobalizationManager.GetCultureInfo()),
						m_oResources.GetString("StringMessageBoxEmptyVoiceMailPassword.Caption", GlobalizationManager.GetCultureInfo()), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					if (m_tbNewVoiceMailPassword.Text != m_tbConfirmVoiceMailPassword.Text)
					{
						MessageBox.Show(m_oResources.GetString("StringMessageBoxUnmatchNewPassword.Text", GlobalizationManager.GetCultureInfo()),
						m_oResources.GetString("StringMessageBoxUnmatchNewPassword.Caption", GlobalizationManager.GetCultureInfo()), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					SSCPCMProvider.SeldalioReqVoiceMailPasswordSet(m_oAttendantConsoleInfoManager.UserId, m_tbCurrentVoiceMailPassword.Text , m_tbNewVoiceMailPassword.Text, 0);
					m_nRequestCount++;
				}

				// Walks every merged address, including ones the user never selected. Only the two
				// Changed flags decide what is sent.
				for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
				{
					PhoneAddressItem oPhoneAddressItem = (PhoneAddressItem)m_oAddressInfoList[i];
					
					// ForwardChanged is set only by the Set* helpers when a value really differs,
					// so loading values into the controls does not mark an address as changed.
					if (oPhoneAddressItem.ForwardChanged)
					{
						for (int j = 0; j < oPhoneAddressItem.ForwardList.Count; j++)
						{
							ForwardItem oForwardItem = (ForwardItem)oPhoneAddressItem.ForwardList[j];
							// Every forward item of a changed address is sent, not only the one
							// that changed, and each request is counted.
							SSCPCMProvider.SeldalioReqForwardSet(oPhoneAddressItem.Address, oForwardItem.ForwardType, oForwardItem.Address, oForwardItem.Enable, oForwardItem.VoiceMailEnable, 0);
							m_nRequestCount++;

							// Sleeps 100 ms on the UI thread after each request. For example, 2
							// changed addresses with 3 forward items each block the UI for 600 ms.
							Thread.Sleep(100);
						}
					}

					if (oPhoneAddressItem.CallWaitingChanged)
					{
						// One counted request per address whose call-waiting flag changed, apart
						// from its forward requests. An address with 3 forward items and a
						// call-waiting change adds 4 to the count.
						SSCPCMProvider.SeldalioReqCallWatingSet(oPhoneAddressItem.Address, oPhoneAddressItem.CallWaitEnable, 0);
						m_nRequestCount++;
					}
				}
			}
			
			// Zero here means no request was sent, so nothing will arrive to close the form.
			if (m_nRequestCount == 0)
			{
				// If DialogResult is still None, closing a modal form reports Cancel to the
				// caller. A language change has already set Yes.
				this.Close();
			}
		}

		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives m_btnCancel DialogResult.Cancel, which ends a modal dialog
			// on its own. Control values are not written back, and SaveData is not called.
			this.Close();
		}

		private void EnvConfigFrm_Closed(object sender, System.EventArgs e)
		{
			// Each owned form's Close is queued with BeginInvoke, so it runs after this handler
			// and the form's own close have finished.
			for (int i = 0; i < this.OwnedForms.Length; i++)
			{
				m_evtFrmClose evt = new m_evtFrmClose(this.OwnedForms[i].Close);
				this.BeginInvoke(evt);
			}
			// Detaches from the static event. Replies raised after this no longer reach the form.
			SessionCMEventManager.SessionEvent -=new SmartAttendantConsole.SELDALIO.SessionCMEventManager._sessionEvent(SessionEvent);
		}

		private void EnvConfigFrm_Load(object sender, System.EventArgs e)
		{
	
		}

		private void m_tabConfigFeature_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Copies one address's stored state into the controls. Setting Checked and Text raises the
		/// controls' change handlers, which call the Set* helpers with the same values. Those
		/// helpers flag only real differences, so nothing is marked as changed. Forward types
		/// missing from the list leave their controls showing the previous address's values.
		/// </summary>
		private void ReflectForwardAndCallWaitingSetting(PhoneAddressItem oPhoneAddressItem)
		{
			// Each item is compared with all three forward types, so list order does not matter.
			// If a type appears twice, the later item's values stay in the controls.
			for (int i = 0; i < oPhoneAddressItem.ForwardList.Count; i++)
			{
				ForwardItem oForwardItem = (ForwardItem)oPhoneAddressItem.ForwardList[i];

				if (oForwardItem.ForwardType == ForwardType.ForwardAll)
				{
					m_ckForwardAll.Checked = oForwardItem.Enable;
					m_tbForwardAll.Text = oForwardItem.Address;
					m_ckForwardAllVMail.Checked = oForwardItem.VoiceMailEnable;

					if (m_ckForwardAll.Checked)
					{
						// Only the voice-mail box is enabled here. The text box's enabled state
						// comes from the CheckedChanged handlers, which run only when Checked
						// actually changed.
						m_ckForwardAllVMail.Enabled = true;
					}
					else
					{
						m_ckForwardAllVMail.Enabled = false;
						m_tbForwardAll.Enabled = false;
					}
				}

				if (oForwardItem.ForwardType == ForwardType.ForwardBusy)
				{
					m_ckForwardBusy.Checked = oForwardItem.Enable;
					m_tbForwardBusy.Text = oForwardItem.Address;
					m_ckForwardBusyVMail.Checked = oForwardItem.VoiceMailEnable;

					if (m_ckForwardBusy.Checked)
					{
						m_ckForwardBusyVMail.Enabled = true;
					}
					else
					{
						m_ckForwardBusyVMail.Enabled = false;
						m_tbForwardBusy.Enabled = false;
					}
				}

				if (oForwardItem.ForwardType == ForwardType.ForwardNoAnswer)
				{
					m_ckForwardNoAnswer.Checked = oForwardItem.Enable;
					m_tbForwardNoAnswer.Text = oForwardItem.Address;
					m_ckForwardNoAnswerVMail.Checked = oForwardItem.VoiceMailEnable;

					if (m_ckForwardNoAnswer.Checked)
					{
						m_ckForwardNoAnswerVMail.Enabled = true;
					}
					else
					{
						m_ckForwardNoAnswerVMail.Enabled = false;
						m_tbForwardNoAnswer.Enabled = false;
					}

					
				}
			}
			// Applied after the forward items. It raises m_ckCallWaiting_CheckedChanged only if
			// the box's state differs from the stored one.
			m_ckCallWaiting.Checked = oPhoneAddressItem.CallWaitEnable;
		}

		/// <summary>
		/// If no item matches, the controls keep showing the previous address.
		/// </summary>
		private void m_cbxAddress_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sAddress = (string)m_cbxAddress.SelectedItem;

			for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
			{
				PhoneAddressItem oPhoneAddressItem =(PhoneAddressItem)m_oAddressInfoList[i]; 
				// Plain string equality, so the combo item must match the Address from the server
				// reply exactly, case included.
				if (oPhoneAddressItem.Address == sAddress)
				{
					ReflectForwardAndCallWaitingSetting(oPhoneAddressItem);
					return;
				}
			}
		}

		/// <summary>
		/// Upsert by address. It replaces the whole forward list of an existing item, or creates
		/// the item if its call-waiting reply has not arrived yet. ForwardChanged is not set, so
		/// received values are not sent back unless edited.
		/// </summary>
		private void AddForwardInfo(string sAddress, ArrayList oForwardList)
		{
			bool bFound = false;
			for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
			{
				PhoneAddressItem oPhoneAddressItem = (PhoneAddressItem)m_oAddressInfoList[i];
				
				if (oPhoneAddressItem.Address == sAddress)
				{
					// The received list is kept as the item's ForwardList. Later Set* edits write
					// into this list, and m_btnOk_Click sends its items.
					oPhoneAddressItem.ForwardList = oForwardList;
					m_oAddressInfoList[i] = oPhoneAddressItem;
					bFound = true;
					break;
				}
			}

			if (bFound == false)
			{
				PhoneAddressItem oPhoneAddressItem = new PhoneAddressItem(sAddress);
				oPhoneAddressItem.ForwardList = oForwardList;
				m_oAddressInfoList.Add(oPhoneAddressItem);
			}
		}

		/// <summary>
		/// Same upsert for the call-waiting flag; CallWaitingChanged is left untouched.
		/// </summary>
		private void AddCallWaiting(string sAddress, bool bEnable)
		{
			bool bFound = false;
			for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
			{
				PhoneAddressItem oPhoneAddressItem = (PhoneAddressItem)m_oAddressInfoList[i];
				
				if (oPhoneAddressItem.Address == sAddress)
				{
					oPhoneAddressItem.CallWaitEnable = bEnable;
					m_oAddressInfoList[i] = oPhoneAddressItem;
					bFound = true;
					break;
				}
			}

			if (bFound == false)
			{
				PhoneAddressItem oPhoneAddressItem = new PhoneAddressItem(sAddress);
				oPhoneAddressItem.CallWaitEnable = bEnable;
				m_oAddressInfoList.Add(oPhoneAddressItem);
			}
		}

		/// <summary>
		/// Updates one forward type of one address and sets ForwardChanged only on a real change.
		/// An unknown address, or a forward type missing from its list, changes nothing. Once set,
		/// the flag stays set even if the value is edited back.
		/// </summary>
		private void SetForwardAddress(string sAddress, ForwardType enType, string sDestAddress)
		{
			for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
			{
				PhoneAddressItem oPhoneAddressItem =(PhoneAddressItem)m_oAddressInfoList[i]; 
				
				if (oPhoneAddressItem.Address == sAddress)
				{									
					for (int j = 0; j < oPhoneAddressItem.ForwardList.Count; j++)
					{
						ForwardItem oForwardItem = (ForwardItem)oPhoneAddressItem.ForwardList[j];
						
						if (oForwardItem.ForwardType == enType)
						{
							// Case-sensitive comparison, so retyping identical text does not set
							// ForwardChanged.
							if (oForwardItem.Address != sDestAddress)
							{
								oForwardItem.Address = sDestAddress;
								oPhoneAddressItem.ForwardList[j] = oForwardItem;
								oPhoneAddressItem.ForwardChanged = true;
							}
							break;
						}
					}
					m_oAddressInfoList[i] = oPhoneAddressItem; 
					return;
				}
			}
		}

		/// <summary>
		/// Same rule as SetForwardAddress, for the enable flag.
		/// </summary>
		private void SetForwardEnable(string sAddress, ForwardType enType, bool bEnable)
		{
			for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
			{
				PhoneAddressItem oPhoneAddressItem =(PhoneAddressItem)m_oAddressInfoList[i]; 
				
				if (oPhoneAddressItem.Address == sAddress)
				{
					for (int j = 0; j < oPhoneAddressItem.ForwardList.Count; j++)
					{
						ForwardItem oForwardItem = (ForwardItem)oPhoneAddressItem.ForwardList[j];
						
						if (oForwardItem.ForwardType == enType)
						{
							if (oForwardItem.Enable != bEnable )
							{
								oForwardItem.Enable = bEnable;
								oPhoneAddressItem.ForwardList[j] = oForwardItem;
								oPhoneAddressItem.ForwardChanged = true;
							}
							break;
						}
					}
					m_oAddressInfoList[i] = oPhoneAddressItem;
					return;
				}
			}
		}

		/// <summary>
		/// Same rule as SetForwardAddress, for the voice-mail flag.
		/// </summary>
		private void SetForwardVoiceMailEnable(string sAddress, ForwardType enType, bool bVoiceMailEnable)
		{
			for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
			{
				PhoneAddressItem oPhoneAddressItem =(PhoneAddressItem)m_oAddressInfoList[i]; 

				if (oPhoneAddressItem.Address == sAddress)
				{
					for (int j = 0; j < oPhoneAddressItem.ForwardList.Count; j++)
					{
						ForwardItem oForwardItem = (ForwardItem)oPhoneAddressItem.ForwardList[j];
						
						if (oForwardItem.ForwardType == enType)
						{
							if (oForwardItem.VoiceMailEnable != bVoiceMailEnable)
							{
								oForwardItem.VoiceMailEnable = bVoiceMailEnable;
								oPhoneAddressItem.ForwardList[j] = oForwardItem;
								oPhoneAddressItem.ForwardChanged = true;
							}
							break;
						}
					}
					m_oAddressInfoList[i] = oPhoneAddressItem;
					return;
				}
			}
		}

		/// <summary>
		/// Sets CallWaitingChanged only when the flag differs; unknown addresses are ignored. Once
		/// set, the flag stays set even if the box is toggled back.
		/// </summary>
		private void SetCallWaitEnable(string sAddress, bool bEnable)
		{
			for (int i = 0; i < this.m_oAddressInfoList.Count; i++)
			{
				PhoneAddressItem oPhoneAddressItem =(PhoneAddressItem)m_oAddressInfoList[i]; 
				
				if (oPhoneAddressItem.Address == sAddress)
				{
					if (oPhoneAddressItem.CallWaitEnable != bEnable)
					{
						oPhoneAddressItem.CallWaitEnable = bEnable;
						oPhoneAddressItem.CallWaitingChanged = true;
						m_oAddressInfoList[i] = oPhoneAddressItem;
					}
					return;
				}
			}
		}

		/// <summary>
		/// Runs on every keystroke, so the stored destination follows the text box. With no address
		/// selected, the edit is not recorded.
		/// </summary>
		private void m_tbForwardAll_TextChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex stays -1 until the queued selection from Event_CallWaiting runs.
			// Without a terminal it stays -1 for the whole session, so typing is never recorded.
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			
			// SelectedItem is the address string that LoadAddressList added, and ToString returns
			// it unchanged as the lookup key.
			SetForwardAddress(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardAll, m_tbForwardAll.Text);
		}

		/// <summary>
		/// Same rules as m_tbForwardAll_TextChanged, applied to the busy destination.
		/// </summary>
		private void m_tbForwardBusy_TextChanged(object sender, System.EventArgs e)
		{
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			
			SetForwardAddress(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardBusy, m_tbForwardBusy.Text);
		}

		/// <summary>
		/// Same rules as m_tbForwardAll_TextChanged, applied to the no-answer destination.
		/// </summary>
		private void m_tbForwardNoAnswer_TextChanged(object sender, System.EventArgs e)
		{
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			
			SetForwardAddress(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardNoAnswer, m_tbForwardNoAnswer.Text);
		}

		/// <summary>
		/// The destination text box is usable only while forwarding is on and voice mail is off.
		/// With no address selected, neither the enabled states nor the stored flag change.
		/// </summary>
		private void m_ckForwardAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			if (m_ckForwardAll.Checked)
			{
				m_ckForwardAllVMail.Enabled = true;

				if (m_ckForwardAllVMail.Checked)
				{
					m_tbForwardAll.Enabled = false;
				}
				else
				{
					m_tbForwardAll.Enabled = true;
				}
			}
			else
			{
				m_ckForwardAllVMail.Enabled = false;
				m_tbForwardAll.Enabled = false;
			}

			// Recorded after the enabled states are set, using the new Checked value. Loading an
			// address whose stored flag equals the box's new state marks nothing.
			SetForwardEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardAll, m_ckForwardAll.Checked);
		}

		/// <summary>
		/// Same enable rules and recording as m_ckForwardAll_CheckedChanged, for the busy type.
		/// </summary>
		private void m_ckForwardBusy_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			if (m_ckForwardBusy.Checked)
			{
				m_ckForwardBusyVMail.Enabled = true;

				if (m_ckForwardBusyVMail.Checked)
				{
					m_tbForwardBusy.Enabled = false;
				}
				else
				{
					m_tbForwardBusy.Enabled = true;
				}
			}
			else
			{
				m_ckForwardBusyVMail.Enabled = false;
				m_tbForwardBusy.Enabled = false;
			}

			SetForwardEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardBusy, m_ckForwardBusy.Checked);
		}

		/// <summary>
		/// Same enable rules and recording as m_ckForwardAll_CheckedChanged, for the no-answer
		/// type.
		/// </summary>
		private void m_ckForwardNoAnswer_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			if (m_ckForwardNoAnswer.Checked)
			{
				m_ckForwardNoAnswerVMail.Enabled = true;
				if (m_ckForwardNoAnswerVMail.Checked)
				{
					m_tbForwardNoAnswer.Enabled = false;
				}
				else
				{
					m_tbForwardNoAnswer.Enabled = true;
				}
			}
			else
			{
				m_ckForwardNoAnswerVMail.Enabled = false;
				m_tbForwardNoAnswer.Enabled = false;
			}

			SetForwardEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardNoAnswer, m_ckForwardNoAnswer.Checked);
		}

		private void m_ckForwardVoiceMail_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			
			if (sender == m_ckForwardAllVMail)
			{
				SetForwardEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardNoAnswer, m_ckForwardAllVMail.Checked);
			}
			else if (sender == m_ckForwardBusyVMail)
			{
				SetForwardEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardNoAnswer, m_ckForwardBusyVMail.Checked);
			}
			else if (sender == m_ckForwardNoAnswerVMail)
			{
				SetForwardEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardNoAnswer, m_ckForwardNoAnswerVMail.Checked);
			}
		}

		/// <summary>
		/// Loading an address raises this as well; SetCallWaitEnable ignores it when the value is
		/// unchanged.
		/// </summary>
		private void m_ckCallWaiting_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			SetCallWaitEnable(m_cbxAddress.SelectedItem.ToString(), m_ckCallWaiting.Checked);
		}

		/// <summary>
		/// Same rule as the constructor: the prefix text box is editable only while its check box
		/// is on.
		/// </summary>
		private void m_ckUseExternalPrefix_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_ckUseExternalPrefix.Checked)
			{
				m_tbExternalPrefix.Enabled = true;
			}
			else
			{
				m_tbExternalPrefix.Enabled = false;
			}
		}

		private void VoiceMailPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Back:
				{
					break;
				}
				case '0':
				{
					break;
				}
				case '1':
				{
					break;
				}
				case '2':
				{
					break;
				}
				case '3':
				{
					break;
				}
				case '4':
				{
					break;
				}
				case '5':
				{
					break;
				}
				case '6':
				{
					break;
				}
				case '7':
				{
					break;
				}
				case '8':
				{
					break;
				}
				case '9':
				{
					break;
				}
				default:
				{
					e.Handled = true;
					break;
				}
			}

		}

		private void VoiceMailPassword_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Back:
				{
					break;
				}
				case Keys.D0:
				{
					break;
				}
				case Keys.D1:
				{
					break;
				}
				
				case Keys.D2:
				{
					break;
				}
				case Keys.D3:
				{
					break;
				}
				case Keys.D4:
				{
					break;
				}
				case Keys.D5:
				{
					break;
				}
				case Keys.D6:
				{
					break;
				}
				case Keys.D7:
				{
					break;
				}
				case Keys.D8:
				{
					break;
				}
				case Keys.D9:
				{
					break;
				}
				default:
				{
					e.Handled = true;
					break;
				}
			}
		}

		
		/// <summary>
		/// The text box is toggled before the address check, so it updates even when no address is
		/// selected.
		/// </summary>
		private void m_ckForwardAllVMail_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_ckForwardAllVMail.Checked)
			{
				m_tbForwardAll.Enabled = false;
			}
			else
			{
				m_tbForwardAll.Enabled = true;
			}

			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			
			// Records only the voice-mail flag. The forward enable flag is recorded by
			// m_ckForwardAll_CheckedChanged.
			SetForwardVoiceMailEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardAll, m_ckForwardAllVMail.Checked);
		}

		/// <summary>
		/// Same rules as m_ckForwardAllVMail_CheckedChanged, for the busy destination and flag.
		/// </summary>
		private void m_ckForwardBusyVMail_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_ckForwardBusyVMail.Checked)
			{
				m_tbForwardBusy.Enabled = false;
			}
			else
			{
				m_tbForwardBusy.Enabled = true;
			}

			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			
			SetForwardVoiceMailEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardBusy, m_ckForwardBusyVMail.Checked);
		}

		/// <summary>
		/// Same rules as m_ckForwardAllVMail_CheckedChanged, for the no-answer destination and
		/// flag.
		/// </summary>
		private void m_ckForwardNoAnswerVMail_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_ckForwardNoAnswerVMail.Checked)
			{
				m_tbForwardNoAnswer.Enabled = false;
			}
			else
			{
				m_tbForwardNoAnswer.Enabled = true;
			}

			if (m_cbxAddress.SelectedIndex == -1)
			{
				Logger.Info("UI", "선택한 Address가 없습니다.");
				return;
			}
			
			SetForwardVoiceMailEnable(m_cbxAddress.SelectedItem.ToString(), ForwardType.ForwardNoAnswer, m_ckForwardNoAnswerVMail.Checked);
		}

		/// <summary>
		/// Same formula as the constructor: value 10 gives 30/60 = 0.5.
		/// </summary>
		private void m_trbMacAlphaBlend_Scroll(object sender, System.EventArgs e)
		{
			double d2eOpacity = (double)(m_trbMacAlphaBlend.Value + 20) / (double)60;

			// Only previews the opacity. The trackbar value reaches the manager in m_btnOk_Click,
			// so Cancel leaves the stored AlphaBlend as it was.
			Opacity = d2eOpacity;

			Logger.Info("UI", "Alpha Blend Bar Opicity [" + m_trbMacAlphaBlend.Value + "]");
		}

		/// <summary>
		/// Rebuilds every row from CallManagerServerList. Each row keeps its ServerItem in Tag,
		/// which the modify and delete handlers read back. Status shows "Active" only for
		/// Connected, otherwise "Ready".
		/// </summary>
		private void LoadCallManagerList()
		{
			// BeginUpdate and EndUpdate bracket the rebuild, so the table repaints once instead of
			// once per row.
			m_oTableCallManager.BeginUpdate();
			// Clearing and re-adding every row drops the current selection, which is why the add
			// handler resets the buttons to Add only.
			m_oTMCallManager.Rows.Clear();

			for (int i = 0; i < this.m_oAttendantConsoleInfoManager.CallManagerServerList.Count; i++)
			{
				ServerItem oServerItem = (ServerItem)this.m_oAttendantConsoleInfoManager.CallManagerServerList[i];
			
				XPTable.Models.Row oRow = new XPTable.Models.Row();
				// Cells are added in the column order IP, port, status, matching m_tcCMIP,
				// m_tcCMPort and m_tcCMStatus.
				XPTable.Models.Cell oCell = new XPTable.Models.Cell(oServerItem.IP);
				oRow.Cells.Add(oCell);

				oCell = new XPTable.Models.Cell(oServerItem.PORT.ToString());
				oRow.Cells.Add(oCell);

				if (oServerItem.Status == ServerStatus.Connected)
				{
					oCell = new XPTable.Models.Cell("Active");
				}
				else
				{
					oCell = new XPTable.Models.Cell("Ready");
				}
				oRow.Cells.Add(oCell);

				oRow.Tag = oServerItem;
				m_oTMCallManager.Rows.Add(oRow);
			}
			m_oTableCallManager.EndUpdate();
		}

		/// <summary>
		/// An e.Row past the last row means the click hit the empty area under the rows, and Modify
		/// and Remove are then disabled. The context-menu items and buttons are kept in step.
		/// </summary>
		private void m_oTableCallManager_CellMouseDown(object sender, XPTable.Events.CellMouseEventArgs e)
		{
			if (e.Clicks > 1)
			{
				if (e.Button == MouseButtons.Left)
				{
					if (e.Row > this.m_oTableCallManager.TableModel.Rows.Count - 1)
					{
						Logger.Info("UI","==== 선택된 Call-Manager가 없습니다.");
						return;
					}

					XPTable.Models.Row oRow = this.m_oTableCallManager.TableModel.Rows[e.Row];
					ServerItem oServerItem = (ServerItem)oRow.Tag;
				}
			}

			// Right and left clicks both reset the menu items and buttons to Add only. They then
			// enable Modify and Remove only when the click landed on an existing row.
			if (e.Button == MouseButtons.Right)
			{
				m_tsmiCMAdd.Enabled = true;
				m_tsmiCMModify.Enabled = false;
				m_tsmiCMRemove.Enabled = false;

				m_btnCMAdd.Enabled = true;
				m_btnCMModify.Enabled = false;
				m_btnCMRemove.Enabled = false;
				// With 3 rows the last index is 2, so an e.Row of 3 or more is a click below the
				// rows and leaves Modify and Remove disabled.
				if (e.Row > this.m_oTableCallManager.TableModel.Rows.Count - 1)
				{
					Logger.Info("UI","==== 선택된 Call-Manager가 없습니다.");
					return;
				}
				m_tsmiCMModify.Enabled = true;
				m_tsmiCMRemove.Enabled = true;

				m_btnCMModify.Enabled = true;
				m_btnCMRemove.Enabled = true;

				XPTable.Models.Row oRow = this.m_oTableCallManager.TableModel.Rows[e.Row];
				ServerItem oServerItem = (ServerItem)oRow.Tag;
			}
			else if (e.Button == MouseButtons.Left)
			{
				m_tsmiCMAdd.Enabled = true;
				m_tsmiCMModify.Enabled = false;
				m_tsmiCMRemove.Enabled = false;

				m_btnCMAdd.Enabled = true;
				m_btnCMModify.Enabled = false;
				m_btnCMRemove.Enabled = false;
				if (e.Row > this.m_oTableCallManager.TableModel.Rows.Count - 1)
				{
					Logger.Info("UI","==== 선택된 Call-Manager가 없습니다.");
					return;
				}
				m_tsmiCMModify.Enabled = true;
				m_tsmiCMRemove.Enabled = true;

				m_btnCMModify.Enabled = true;
				m_btnCMRemove.Enabled = true;
			}
		}

		private void m_oTableCallManager_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				m_tsmiCMAdd.Enabled = true;
				m_tsmiCMModify.Enabled = false;
				m_tsmiCMRemove.Enabled = false;

				m_btnCMAdd.Enabled = true;
				m_btnCMModify.Enabled = false;
				m_btnCMRemove.Enabled = false;

				if (m_oTableCallManager.TableModel.Selections.SelectedItems.Length == 0)
				{

					Logger.Info("UI","==== 선택된 Call-Manager가 없습니다.");
					return;
				}
				m_tsmiCMModify.Enabled = true;
				m_tsmiCMRemove.Enabled = true;

				m_btnCMModify.Enabled = true;
				m_btnCMRemove.Enabled = true;
			}
			else if (e.Button == MouseButtons.Left)
			{
				m_tsmiCMAdd.Enabled = true;
				m_tsmiCMModify.Enabled = false;
				m_tsmiCMRemove.Enabled = false;

				m_btnCMAdd.Enabled = true;
				m_btnCMModify.Enabled = false;
				m_btnCMRemove.Enabled = false;

				if (m_oTableCallManager.TableModel.Selections.SelectedItems.Length == 0)
				{
					Logger.Info("UI","==== 선택된 Call-Manager가 없습니다.");
					return;
				}
				m_tsmiCMModify.Enabled = true;
				m_tsmiCMRemove.Enabled = true;

				m_btnCMModify.Enabled = true;
				m_btnCMRemove.Enabled = true;
			}
		}

		private void m_tsmiCMAdd_Click(object sender, System.EventArgs e)
		{
			// The edit dialog opens with an empty address and a suggested port of 5061. The new
			// item's Status is not set here.
			FormConfigServer oFormConfigServer = new FormConfigServer("","5061",ServerType.Call_Manager);

			if (oFormConfigServer.ShowDialog(this) == DialogResult.OK)
			{
				Data.ServerItem oServerItem = new ServerItem();
				oServerItem.IP = oFormConfigServer.ServerIP;
				// Port must be integer text; int.Parse throws otherwise.
				oServerItem.PORT = int.Parse(oFormConfigServer.Port);
				// Added to the manager's list at once. It reaches storage only when m_btnOk_Click
				// calls SaveData.
				m_oAttendantConsoleInfoManager.CallManagerServerList.Add(oServerItem);
				LoadCallManagerList();
			}
			// Nothing is selected after the table rebuild, so only Add stays enabled.
			m_btnCMAdd.Enabled = true;
			m_btnCMModify.Enabled = false;
			m_btnCMRemove.Enabled = false;
		}

		/// <summary>
		/// Edits the ServerItem held in the selected row's Tag, then rebuilds the table from the
		/// list.
		/// </summary>
		private void m_tsmiCMModify_Click(object sender, System.EventArgs e)
		{
			if (m_oTableCallManager.TableModel.Selections.SelectedItems.Length == 0)
			{
				Logger.Info("UI","==== 선택된 Call-Manager가 없습니다.");
				m_btnCMAdd.Enabled = true;
				m_btnCMModify.Enabled = false;
				m_btnCMRemove.Enabled = false;
				return;
			}

			// Only the first selected row is used, even if the selection holds more.
			XPTable.Models.Row oRow = m_oTableCallManager.TableModel.Selections.SelectedItems[0];
			Data.ServerItem oServerItem = (Data.ServerItem)oRow.Tag;
			FormConfigServer oFormConfigServer = new FormConfigServer(oServerItem.IP, oServerItem.PORT.ToString(), ServerType.Call_Manager);

			if (oFormConfigServer.ShowDialog(this) == DialogResult.OK)
			{
				oServerItem.IP = oFormConfigServer.ServerIP;
				// int.Parse throws on port text that is not an integer, as in the add handler.
				oServerItem.PORT = int.Parse(oFormConfigServer.Port);
				LoadCallManagerList();
			}
		}

		/// <summary>
		/// List entries are matched by IP only. The first entry with the same IP is removed, even
		/// if its port differs.
		/// </summary>
		private void m_tsmiCMDelete_Click(object sender, System.EventArgs e)
		{
			if (m_oTableCallManager.TableModel.Selections.SelectedItems.Length == 0)
			{
				Logger.Info("UI", "==== 선택된 Call-Manager가 없습니다.");
				m_btnCMAdd.Enabled = true;
				m_btnCMModify.Enabled = false;
				m_btnCMRemove.Enabled = false;
				return;
			}
			XPTable.Models.Row oRow = m_oTableCallManager.TableModel.Selections.SelectedItems[0];	
			
			Data.ServerItem oServerItem = (Data.ServerItem)oRow.Tag;
			for (int i = 0; i < this.m_oAttendantConsoleInfoManager.CallManagerServerList.Count; i++)
			{
				Data.ServerItem oServerItemData = (Data.ServerItem)this.m_oAttendantConsoleInfoManager.CallManagerServerList[i];
				if (oServerItem.IP == oServerItemData.IP)
				{
					this.m_oAttendantConsoleInfoManager.CallManagerServerList.RemoveAt(i);
					break;
				}
			}
			LoadCallManagerList();
		}

		/// <summary>
		/// The buttons reuse the context-menu handlers, so both paths behave the same.
		/// </summary>
		private void m_btnCMAdd_Click(object sender, System.EventArgs e)
		{
			m_tsmiCMAdd_Click(sender, e);
		}

		private void m_btnCMModify_Click(object sender, System.EventArgs e)
		{
			m_tsmiCMModify_Click(sender, e);	
		}

		private void m_btnCMRemove_Click(object sender, System.EventArgs e)
		{
			m_tsmiCMDelete_Click(sender, e);
		}

		/// <summary>
		/// Same layout and Tag rule as LoadCallManagerList, for PresenceServerList.
		/// </summary>
		private void LoadPresenceServerList()
		{
			m_oTablePresenceServer.BeginUpdate();
			// Clears through the table's TableModel, which the designer set to
			// m_oTMPresenceServer, the same model the rows are added to below.
			m_oTablePresenceServer.TableModel.Rows.Clear();

			for (int i = 0; i < this.m_oAttendantConsoleInfoManager.PresenceServerList.Count; i++)
			{
				ServerItem oServerItem = (ServerItem)this.m_oAttendantConsoleInfoManager.PresenceServerList[i];
			
				XPTable.Models.Row oRow = new XPTable.Models.Row();
				XPTable.Models.Cell oCell = new XPTable.Models.Cell(oServerItem.IP);
				oRow.Cells.Add(oCell);

				oCell = new XPTable.Models.Cell(oServerItem.PORT.ToString());
				oRow.Cells.Add(oCell);

				if (oServerItem.Status == ServerStatus.Connected)
				{
					oCell = new XPTable.Models.Cell("Active");
				}
				else
				{
					oCell = new XPTable.Models.Cell("Ready");
				}
				oRow.Cells.Add(oCell);

				oRow.Tag = oServerItem;
				m_oTMPresenceServer.Rows.Add(oRow);
			}
			m_oTablePresenceServer.EndUpdate();
		}

		/// <summary>
		/// Same click rules as the call manager table.
		/// </summary>
		private void m_oTablePresenceServer_CellMouseDown(object sender, XPTable.Events.CellMouseEventArgs e)
		{
			if (e.Clicks > 1)
			{
				if (e.Button == MouseButtons.Left)
				{
					if (e.Row > this.m_oTablePresenceServer.TableModel.Rows.Count - 1)
					{
						Logger.Info("UI","==== 선택된 Presence Server가 없습니다.");
						return;
					}

					XPTable.Models.Row oRow = this.m_oTablePresenceServer.TableModel.Rows[e.Row];
					ServerItem oServerItem = (ServerItem)oRow.Tag;
				}
			}

			if (e.Button == MouseButtons.Right)
			{
				m_tsmiPSAdd.Enabled = true;
				m_tsmiPSModify.Enabled = false;
				m_tsmiPSRemove.Enabled = false;

				m_btnPSAdd.Enabled = true;
				m_btnPSModify.Enabled = false;
				m_btnPSRemove.Enabled = false;
				if (e.Row > this.m_oTablePresenceServer.TableModel.Rows.Count - 1)
				{
					Logger.Info("UI","==== 선택된 Presence Server가 없습니다.");
					return;
				}
				m_tsmiPSModify.Enabled = true;
				m_tsmiPSRemove.Enabled = true;

				m_btnPSModify.Enabled = true;
				m_btnPSRemove.Enabled = true;

				XPTable.Models.Row oRow = this.m_oTablePresenceServer.TableModel.Rows[e.Row];
				ServerItem oServerItem = (ServerItem)oRow.Tag;
			}
			else if (e.Button == MouseButtons.Left)
			{
				m_tsmiPSAdd.Enabled = true;
				m_tsmiPSModify.Enabled = false;
				m_tsmiPSRemove.Enabled = false;

				m_btnPSAdd.Enabled = true;
				m_btnPSModify.Enabled = false;
				m_btnPSRemove.Enabled = false;
				if (e.Row > this.m_oTablePresenceServer.TableModel.Rows.Count - 1)
				{
					Logger.Info("UI","==== 선택된 Presence Server가 없습니다.");
					return;
				}
				m_tsmiPSModify.Enabled = true;
				m_tsmiPSRemove.Enabled = true;

				m_btnPSModify.Enabled = true;
				m_btnPSRemove.Enabled = true;
			}
		}

		private void m_oTablePresenceServer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				m_tsmiPSAdd.Enabled = true;
				m_tsmiPSModify.Enabled = false;
				m_tsmiPSRemove.Enabled = false;

				m_btnPSAdd.Enabled = true;
				m_btnPSModify.Enabled = false;
				m_btnPSRemove.Enabled = false;

				if (m_oTablePresenceServer.TableModel.Selections.SelectedItems.Length == 0)
				{

					Logger.Info("UI","==== 선택된 Presence Server가 없습니다.");
					return;
				}
				m_tsmiPSModify.Enabled = true;
				m_tsmiPSRemove.Enabled = true;

				m_btnPSModify.Enabled = true;
				m_btnPSRemove.Enabled = true;
			}
			else if (e.Button == MouseButtons.Left)
			{
				m_tsmiPSAdd.Enabled = true;
				m_tsmiPSModify.Enabled = false;
				m_tsmiPSRemove.Enabled = false;

				m_btnPSAdd.Enabled = true;
				m_btnPSModify.Enabled = false;
				m_btnPSRemove.Enabled = false;

				if (m_oTablePresenceServer.TableModel.Selections.SelectedItems.Length == 0)
				{
					Logger.Info("UI","==== 선택된 Call-Manager가 없습니다.");
					return;
				}
				m_tsmiPSModify.Enabled = true;
				m_tsmiPSRemove.Enabled = true;

				m_btnPSModify.Enabled = true;
				m_btnPSRemove.Enabled = true;
			}
		}

		private void m_tsmiPSAdd_Click(object sender, System.EventArgs e)
		{
			// Suggests port 5051 for a presence server, compared with 5061 for a call manager. The
			// Status is not set here either.
			FormConfigServer oFormConfigServer = new FormConfigServer("","5051",ServerType.Presence_Server);

			if (oFormConfigServer.ShowDialog(this) == DialogResult.OK)
			{
				Data.ServerItem oServerItem = new ServerItem();
				oServerItem.IP = oFormConfigServer.ServerIP;
				// Port must be integer text; int.Parse throws otherwise.
				oServerItem.PORT = int.Parse(oFormConfigServer.Port);
				// Goes straight into the manager's list, like the call manager add. It is saved
				// only from m_btnOk_Click.
				this.m_oAttendantConsoleInfoManager.PresenceServerList.Add(oServerItem);
				LoadPresenceServerList();
			}
			m_btnPSAdd.Enabled = true;
			m_btnPSModify.Enabled = false;
			m_btnPSRemove.Enabled = false;
		}

		private void m_tsmiPSModify_Click(object sender, System.EventArgs e)
		{
			if (m_oTablePresenceServer.TableModel.Selections.SelectedItems.Length == 0)
			{
				Logger.Info("UI","==== 선택된 Presence Server가 없습니다.");
				m_btnPSAdd.Enabled = true;
				m_btnPSModify.Enabled = false;
				m_btnPSRemove.Enabled = false;
				return;
			}

			XPTable.Models.Row oRow = this.m_oTablePresenceServer.TableModel.Selections.SelectedItems[0];
			Data.ServerItem oServerItem = (Data.ServerItem)oRow.Tag;
			FormConfigServer oFormConfigServer = new FormConfigServer(oServerItem.IP, oServerItem.PORT.ToString(), ServerType.Presence_Server);

			if (oFormConfigServer.ShowDialog(this) == DialogResult.OK)
			{
				oServerItem.IP = oFormConfigServer.ServerIP;
				oServerItem.PORT = int.Parse(oFormConfigServer.Port);
				LoadPresenceServerList();
			}
		}

		/// <summary>
		/// List entries are matched by IP only. The first entry with the same IP is removed, even
		/// if its port differs.
		/// </summary>
		private void m_tsmiPSRemove_Click(object sender, System.EventArgs e)
		{
			if (this.m_oTablePresenceServer.TableModel.Selections.SelectedItems.Length == 0)
			{
				Logger.Info("UI","==== 선택된 Presence Server가 없습니다.");
				m_btnPSAdd.Enabled = true;
				m_btnPSModify.Enabled = false;
				m_btnPSRemove.Enabled = false;
				return;
			}

			XPTable.Models.Row oRow = this.m_oTablePresenceServer.TableModel.Selections.SelectedItems[0];	
			Data.ServerItem oServerItem = (Data.ServerItem)oRow.Tag;
			for (int i = 0; i < this.m_oAttendantConsoleInfoManager.PresenceServerList.Count; i++)
			{
				Data.ServerItem oServerItemData = (Data.ServerItem)this.m_oAttendantConsoleInfoManager.PresenceServerList[i];
				if (oServerItem.IP == oServerItemData.IP)
				{
					this.m_oAttendantConsoleInfoManager.PresenceServerList.RemoveAt(i);
					break;
				}
			}
			LoadPresenceServerList();
		}

		private void m_btnPSAdd_Click(object sender, System.EventArgs e)
		{
			m_tsmiPSAdd_Click(sender, e);
		}

		private void m_btnPSModify_Click(object sender, System.EventArgs e)
		{
			m_tsmiPSModify_Click(sender, e);
		}

		private void m_btnPSRemove_Click(object sender, System.EventArgs e)
		{
			m_tsmiPSRemove_Click(sender, e);
		}

		/// <summary>
		/// Maps the strip buttons to pages of the clipped TabControl; an unmatched button changes
		/// nothing.
		/// </summary>
		private void m_tabMenu_SelectedTabChanged(object sender, Messir.Windows.Forms.SelectedTabChangedEventArgs e)
		{
			if(this.m_tabMenu.SelectedTab == this.m_tabGeneral)
			{
				// ConfigTabTypes values are used directly as page indexes. SelectTab relies on the
				// same mapping in the other direction.
				m_tabConfigFeature.SelectTab((int)ConfigTabTypes.General);
			}
			else if(this.m_tabMenu.SelectedTab == this.m_tabCall)
			{
				m_tabConfigFeature.SelectTab((int)ConfigTabTypes.Call);

			}
			else if(this.m_tabMenu.SelectedTab == this.m_tabAttendant)
			{
				m_tabConfigFeature.SelectTab((int)ConfigTabTypes.Attendant);
			}
			else if(this.m_tabMenu.SelectedTab == this.m_tabMonitoring)
			{
				m_tabConfigFeature.SelectTab((int)ConfigTabTypes.Monitoring);
			}
			else if(this.m_tabMenu.SelectedTab == this.m_tabPrivacy)
			{
				m_tabConfigFeature.SelectTab((int)ConfigTabTypes.Privacy);
			}
			else if(this.m_tabMenu.SelectedTab == this.m_tabCallManager)
			{
				m_tabConfigFeature.SelectTab((int)ConfigTabTypes.CallManager);
			}
			else if(this.m_tabMenu.SelectedTab == this.m_tabPresenceServer)
			{
				m_tabConfigFeature.SelectTab((int)ConfigTabTypes.PresenceServer);
			}
		}

		/// <summary>
		/// The language combo is editable only while the override check box is on.
		/// </summary>
		private void m_ckLanguage_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.m_ckLanguage.Checked)
			{
				m_cbLanguage.Enabled = true;
			}
			else
			{
				m_cbLanguage.Enabled = false;
			}
		}

		/// <summary>
		/// Only logs the choice. The selected language is written to the manager and applied in
		/// m_btnOk_Click.
		/// </summary>
		private void m_cbLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_cbLanguage.SelectedIndex == 0)
			{
				Logger.Info("UI","en-US Language Selected.");

			}
			else
			{
				Logger.Info("UI","ko-KR Language Selected.");

			}
		}

		#endregion

		/// <summary>
		/// Keeps normal below alert. Raising normal to meet alert pushes alert to normal + 10; for
		/// example, normal 60 against alert 60 makes alert 70. That change raises alert's handler,
		/// which can push warning in turn.
		/// </summary>
		private void m_udQueueWaitNormal_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_udQueueWaitNormal.Value >= m_udQueueWaitAlert.Value)
			{
				// Normal's maximum is 380, so normal + 10 is at most 390, alert's maximum, and the
				// assignment stays in range.
				m_udQueueWaitAlert.Value = m_udQueueWaitNormal.Value + 10;
			}
		}

		/// <summary>
		/// Keeps alert between normal and warning with a gap of 10 on each side. Lowering alert to
		/// 30 with normal at 30 sets normal to 20. Raising alert to 90 with warning at 90 sets
		/// warning to 100.
		/// </summary>
		private void m_udQueueWaitAlert_ValueChanged(object sender, System.EventArgs e)
		{

			if (m_udQueueWaitNormal.Value >= m_udQueueWaitAlert.Value)
			{
				// Alert's minimum is 20, so alert - 10 is at least 10, normal's minimum.
				m_udQueueWaitNormal.Value = m_udQueueWaitAlert.Value - 10;
			}
			
			if (m_udQueueWaitWarning.Value <= m_udQueueWaitAlert.Value)
			{
				// Alert's maximum is 390, so alert + 10 is at most 400, warning's maximum.
				m_udQueueWaitWarning.Value = m_udQueueWaitAlert.Value + 10;
			}
		}

		/// <summary>
		/// Lowering warning onto alert pulls alert down to warning - 10; for example, warning 60
		/// with alert 60 makes alert 50. Alert's handler may then pull normal down as well.
		/// </summary>
		private void m_udQueueWaitWarning_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_udQueueWaitAlert.Value >= m_udQueueWaitWarning.Value)
			{
				// Warning's minimum is 30, so warning - 10 is at least 20, alert's minimum. The
				// assignment re-enters m_udQueueWaitAlert_ValueChanged, which may then lower
				// normal.
				m_udQueueWaitAlert.Value = m_udQueueWaitWarning.Value - 10;
			}
		}

		/// <summary>
		/// Same rule and bound arithmetic as m_udQueueWaitNormal_ValueChanged, for the monitoring
		/// busy times.
		/// </summary>
		private void m_udMonitoringBusyNormal_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_udMonitoringBusyNormal.Value >= m_udMonitoringBusyAlert.Value)
			{
				m_udMonitoringBusyAlert.Value = m_udMonitoringBusyNormal.Value + 10;
			}		
		}

		/// <summary>
		/// Same two-sided rule as m_udQueueWaitAlert_ValueChanged, for the monitoring busy times.
		/// </summary>
		private void m_udMonitoringBusyAlert_ValueChanged(object sender, System.EventArgs e)
		{			

			if (m_udMonitoringBusyNormal.Value >= m_udMonitoringBusyAlert.Value)
			{
				m_udMonitoringBusyNormal.Value = m_udMonitoringBusyAlert.Value - 10;
			}			
			
			if (m_udMonitoringBusyWarning.Value <= m_udMonitoringBusyAlert.Value)
			{				
				m_udMonitoringBusyWarning.Value = m_udMonitoringBusyAlert.Value + 10;
			}
		}

		/// <summary>
		/// Same rule as m_udQueueWaitWarning_ValueChanged, for the monitoring busy times.
		/// </summary>
		private void m_udMonitoringBusyWarning_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_udMonitoringBusyAlert.Value >= m_udMonitoringBusyWarning.Value)
			{				
				m_udMonitoringBusyAlert.Value = m_udMonitoringBusyWarning.Value - 10;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout. It creates the controls, applies localized text and geometry
		/// through ComponentResourceManager, and wires the event handlers. The order in which pages
		/// are added to m_tabConfigFeature and buttons to m_tabMenu defines the indexes that
		/// SelectTab and m_tabMenu_SelectedTabChanged depend on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguration));
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
			this.m_tabConfigFeature = new System.Windows.Forms.TabControl();
			this.m_tpGeneral = new System.Windows.Forms.TabPage();
			this.m_pnlGeneral = new System.Windows.Forms.Panel();
			this.m_gbAlphaBlend = new System.Windows.Forms.GroupBox();
			this.pictureBox16 = new System.Windows.Forms.PictureBox();
			this.m_trbMacAlphaBlend = new EConTech.Windows.MACUI.MACTrackBar();
			this.m_gbView = new System.Windows.Forms.GroupBox();
			this.label25 = new System.Windows.Forms.Label();
			this.m_cbLanguage = new System.Windows.Forms.ComboBox();
			this.m_ckLanguage = new System.Windows.Forms.CheckBox();
			this.m_ckAlwaysTop = new System.Windows.Forms.CheckBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.m_gbLogin = new System.Windows.Forms.GroupBox();
			this.m_ckAutoLogin = new System.Windows.Forms.CheckBox();
			this.m_ckAutoStart = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.m_tpPhone = new System.Windows.Forms.TabPage();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.m_gbAccessCode = new System.Windows.Forms.GroupBox();
			this.m_ckUseExternalPrefix = new System.Windows.Forms.CheckBox();
			this.m_lbConferenceAccessCode = new System.Windows.Forms.Label();
			this.m_tbConferenceAccessCode = new System.Windows.Forms.TextBox();
			this.m_tbExternalPrefix = new System.Windows.Forms.TextBox();
			this.m_gbPhoneNumber = new System.Windows.Forms.GroupBox();
			this.m_cbxAddress = new System.Windows.Forms.ComboBox();
			this.m_lbSeletPhoneNumberInfo = new System.Windows.Forms.Label();
			this.m_gbCallWaiting = new System.Windows.Forms.GroupBox();
			this.m_ckCallWaiting = new System.Windows.Forms.CheckBox();
			this.m_gbForward = new System.Windows.Forms.GroupBox();
			this.m_ckForwardNoAnswerVMail = new System.Windows.Forms.CheckBox();
			this.m_ckForwardBusyVMail = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.m_ckForwardAllVMail = new System.Windows.Forms.CheckBox();
			this.m_ckForwardNoAnswer = new System.Windows.Forms.CheckBox();
			this.m_ckForwardBusy = new System.Windows.Forms.CheckBox();
			this.m_ckForwardAll = new System.Windows.Forms.CheckBox();
			this.m_tbForwardNoAnswer = new System.Windows.Forms.TextBox();
			this.m_tbForwardBusy = new System.Windows.Forms.TextBox();
			this.m_tbForwardAll = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.m_tpAttendant = new System.Windows.Forms.TabPage();
			this.m_pnlAttendant = new System.Windows.Forms.Panel();
			this.m_gbQueueCallStatus = new System.Windows.Forms.GroupBox();
			this.m_pbQueueWaitWarningg = new System.Windows.Forms.PictureBox();
			this.m_udQueueWaitWarning = new System.Windows.Forms.NumericUpDown();
			this.m_pbQueueWaitAlert = new System.Windows.Forms.PictureBox();
			this.label13 = new System.Windows.Forms.Label();
			this.m_udQueueWaitAlert = new System.Windows.Forms.NumericUpDown();
			this.m_pbQueueWaitNormal = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.m_udQueueWaitNormal = new System.Windows.Forms.NumericUpDown();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.m_gbAutoAnswer = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.m_udAnswerTime = new System.Windows.Forms.NumericUpDown();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.m_ckbAutoAnswer = new System.Windows.Forms.CheckBox();
			this.m_gbServiceMode = new System.Windows.Forms.GroupBox();
			this.m_ckbAutoServiceReady = new System.Windows.Forms.CheckBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.m_tpMonitoring = new System.Windows.Forms.TabPage();
			this.m_pnlMonitoring = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_ckbAutoMonitoring = new System.Windows.Forms.CheckBox();
			this.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.m_gbMonitoringCallStatus = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.m_pbMonitoringBusyWarning = new System.Windows.Forms.PictureBox();
			this.m_udMonitoringBusyWarning = new System.Windows.Forms.NumericUpDown();
			this.m_pbMonitoringBusyAlert = new System.Windows.Forms.PictureBox();
			this.label12 = new System.Windows.Forms.Label();
			this.m_udMonitoringBusyAlert = new System.Windows.Forms.NumericUpDown();
			this.m_pbMonitoringBusyNormal = new System.Windows.Forms.PictureBox();
			this.label14 = new System.Windows.Forms.Label();
			this.m_udMonitoringBusyNormal = new System.Windows.Forms.NumericUpDown();
			this.pictureBox25 = new System.Windows.Forms.PictureBox();
			this.m_tpPrivacy = new System.Windows.Forms.TabPage();
			this.m_pnlPrivacy = new System.Windows.Forms.Panel();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.m_gbVoiceMailPassword = new System.Windows.Forms.GroupBox();
			this.m_tbConfirmVoiceMailPassword = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.m_tbCurrentVoiceMailPassword = new System.Windows.Forms.TextBox();
			this.m_tbNewVoiceMailPassword = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.m_gbLoginPassword = new System.Windows.Forms.GroupBox();
			this.m_tbConfirmLoginPassword = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.m_tbCurrentLoginPassword = new System.Windows.Forms.TextBox();
			this.m_tbNewLoginPassword = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.m_tpCallManager = new System.Windows.Forms.TabPage();
			this.pictureBox19 = new System.Windows.Forms.PictureBox();
			this.m_gbCallManager = new System.Windows.Forms.GroupBox();
			this.m_btnCMRemove = new System.Windows.Forms.Button();
			this.m_btnCMModify = new System.Windows.Forms.Button();
			this.m_btnCMAdd = new System.Windows.Forms.Button();
			this.m_oTableCallManager = new XPTable.Models.Table();
			this.m_oCMCallManager = new XPTable.Models.ColumnModel();
			this.m_tcCMIP = new XPTable.Models.TextColumn();
			this.m_tcCMPort = new XPTable.Models.TextColumn();
			this.m_tcCMStatus = new XPTable.Models.TextColumn();
			this.m_cmsCallManager = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_tsmiCMAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmiCMModify = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmiCMRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.m_oTMCallManager = new XPTable.Models.TableModel();
			this.m_tpPresenceServer = new System.Windows.Forms.TabPage();
			this.pictureBox33 = new System.Windows.Forms.PictureBox();
			this.m_gbPresenceServer = new System.Windows.Forms.GroupBox();
			this.m_btnPSRemove = new System.Windows.Forms.Button();
			this.m_btnPSModify = new System.Windows.Forms.Button();
			this.m_btnPSAdd = new System.Windows.Forms.Button();
			this.m_oTablePresenceServer = new XPTable.Models.Table();
			this.m_oCMPresenceServer = new XPTable.Models.ColumnModel();
			this.m_tcPSIP = new XPTable.Models.TextColumn();
			this.m_tcPSPort = new XPTable.Models.TextColumn();
			this.m_tcPSStatus = new XPTable.Models.TextColumn();
			this.m_cmsPresenceServer = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_tsmiPSAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmiPSModify = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmiPSRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.m_oTMPresenceServer = new XPTable.Models.TableModel();
			this.m_pnlBottom = new System.Windows.Forms.Panel();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.m_tabMenu = new Messir.Windows.Forms.TabStrip();
			this.m_tabGeneral = new Messir.Windows.Forms.TabStripButton();
			this.m_tabCall = new Messir.Windows.Forms.TabStripButton();
			this.m_tabAttendant = new Messir.Windows.Forms.TabStripButton();
			this.m_tabMonitoring = new Messir.Windows.Forms.TabStripButton();
			this.m_tabPrivacy = new Messir.Windows.Forms.TabStripButton();
			this.m_tabCallManager = new Messir.Windows.Forms.TabStripButton();
			this.m_tabPresenceServer = new Messir.Windows.Forms.TabStripButton();
			this.m_tabConfigFeature.SuspendLayout();
			this.m_tpGeneral.SuspendLayout();
			this.m_pnlGeneral.SuspendLayout();
			this.m_gbAlphaBlend.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
			this.m_gbView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.m_gbLogin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.m_tpPhone.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.m_gbAccessCode.SuspendLayout();
			this.m_gbPhoneNumber.SuspendLayout();
			this.m_gbCallWaiting.SuspendLayout();
			this.m_gbForward.SuspendLayout();
			this.m_tpAttendant.SuspendLayout();
			this.m_pnlAttendant.SuspendLayout();
			this.m_gbQueueCallStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pbQueueWaitWarningg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udQueueWaitWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbQueueWaitAlert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udQueueWaitAlert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbQueueWaitNormal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udQueueWaitNormal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.m_gbAutoAnswer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_udAnswerTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.m_gbServiceMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.m_tpMonitoring.SuspendLayout();
			this.m_pnlMonitoring.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
			this.m_gbMonitoringCallStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pbMonitoringBusyWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udMonitoringBusyWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbMonitoringBusyAlert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udMonitoringBusyAlert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbMonitoringBusyNormal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udMonitoringBusyNormal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
			this.m_tpPrivacy.SuspendLayout();
			this.m_pnlPrivacy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
			this.m_gbVoiceMailPassword.SuspendLayout();
			this.m_gbLoginPassword.SuspendLayout();
			this.m_tpCallManager.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
			this.m_gbCallManager.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oTableCallManager)).BeginInit();
			this.m_cmsCallManager.SuspendLayout();
			this.m_tpPresenceServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
			this.m_gbPresenceServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oTablePresenceServer)).BeginInit();
			this.m_cmsPresenceServer.SuspendLayout();
			this.m_pnlBottom.SuspendLayout();
			this.m_tabMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tabConfigFeature
			// 
			this.m_tabConfigFeature.Controls.Add(this.m_tpGeneral);
			this.m_tabConfigFeature.Controls.Add(this.m_tpPhone);
			this.m_tabConfigFeature.Controls.Add(this.m_tpAttendant);
			this.m_tabConfigFeature.Controls.Add(this.m_tpMonitoring);
			this.m_tabConfigFeature.Controls.Add(this.m_tpPrivacy);
			this.m_tabConfigFeature.Controls.Add(this.m_tpCallManager);
			this.m_tabConfigFeature.Controls.Add(this.m_tpPresenceServer);
			resources.ApplyResources(this.m_tabConfigFeature, "m_tabConfigFeature");
			this.m_tabConfigFeature.Name = "m_tabConfigFeature";
			this.m_tabConfigFeature.SelectedIndex = 0;
			// 
			// m_tpGeneral
			// 
			this.m_tpGeneral.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_tpGeneral.Controls.Add(this.m_pnlGeneral);
			resources.ApplyResources(this.m_tpGeneral, "m_tpGeneral");
			this.m_tpGeneral.Name = "m_tpGeneral";
			this.m_tpGeneral.UseVisualStyleBackColor = true;
			// 
			// m_pnlGeneral
			// 
			this.m_pnlGeneral.Controls.Add(this.m_gbAlphaBlend);
			this.m_pnlGeneral.Controls.Add(this.m_gbView);
			this.m_pnlGeneral.Controls.Add(this.m_gbLogin);
			resources.ApplyResources(this.m_pnlGeneral, "m_pnlGeneral");
			this.m_pnlGeneral.Name = "m_pnlGeneral";
			// 
			// m_gbAlphaBlend
			// 
			this.m_gbAlphaBlend.Controls.Add(this.pictureBox16);
			this.m_gbAlphaBlend.Controls.Add(this.m_trbMacAlphaBlend);
			resources.ApplyResources(this.m_gbAlphaBlend, "m_gbAlphaBlend");
			this.m_gbAlphaBlend.Name = "m_gbAlphaBlend";
			this.m_gbAlphaBlend.TabStop = false;
			// 
			// pictureBox16
			// 
			resources.ApplyResources(this.pictureBox16, "pictureBox16");
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.TabStop = false;
			// 
			// m_trbMacAlphaBlend
			// 
			this.m_trbMacAlphaBlend.BackColor = System.Drawing.Color.Transparent;
			this.m_trbMacAlphaBlend.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			resources.ApplyResources(this.m_trbMacAlphaBlend, "m_trbMacAlphaBlend");
			this.m_trbMacAlphaBlend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			this.m_trbMacAlphaBlend.IndentHeight = 6;
			this.m_trbMacAlphaBlend.Maximum = 40;
			this.m_trbMacAlphaBlend.Minimum = 0;
			this.m_trbMacAlphaBlend.Name = "m_trbMacAlphaBlend";
			this.m_trbMacAlphaBlend.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.m_trbMacAlphaBlend.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
			this.m_trbMacAlphaBlend.TickHeight = 2;
			this.m_trbMacAlphaBlend.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
			this.m_trbMacAlphaBlend.TrackerSize = new System.Drawing.Size(16, 16);
			this.m_trbMacAlphaBlend.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
			this.m_trbMacAlphaBlend.TrackLineHeight = 2;
			this.m_trbMacAlphaBlend.Value = 0;
			this.m_trbMacAlphaBlend.Scroll += new System.EventHandler(this.m_trbMacAlphaBlend_Scroll);
			// 
			// m_gbView
			// 
			this.m_gbView.Controls.Add(this.label25);
			this.m_gbView.Controls.Add(this.m_cbLanguage);
			this.m_gbView.Controls.Add(this.m_ckLanguage);
			this.m_gbView.Controls.Add(this.m_ckAlwaysTop);
			this.m_gbView.Controls.Add(this.pictureBox2);
			resources.ApplyResources(this.m_gbView, "m_gbView");
			this.m_gbView.Name = "m_gbView";
			this.m_gbView.TabStop = false;
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// m_cbLanguage
			// 
			this.m_cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.m_cbLanguage, "m_cbLanguage");
			this.m_cbLanguage.Items.AddRange(new object[] {
			resources.GetString("m_cbLanguage.Items"),
			resources.GetString("m_cbLanguage.Items1")});
			this.m_cbLanguage.Name = "m_cbLanguage";
			// 
			// m_ckLanguage
			// 
			resources.ApplyResources(this.m_ckLanguage, "m_ckLanguage");
			this.m_ckLanguage.Name = "m_ckLanguage";
			this.m_ckLanguage.CheckedChanged += new System.EventHandler(this.m_ckLanguage_CheckedChanged);
			// 
			// m_ckAlwaysTop
			// 
			resources.ApplyResources(this.m_ckAlwaysTop, "m_ckAlwaysTop");
			this.m_ckAlwaysTop.Name = "m_ckAlwaysTop";
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// m_gbLogin
			// 
			this.m_gbLogin.Controls.Add(this.m_ckAutoLogin);
			this.m_gbLogin.Controls.Add(this.m_ckAutoStart);
			this.m_gbLogin.Controls.Add(this.pictureBox1);
			resources.ApplyResources(this.m_gbLogin, "m_gbLogin");
			this.m_gbLogin.Name = "m_gbLogin";
			this.m_gbLogin.TabStop = false;
			// 
			// m_ckAutoLogin
			// 
			resources.ApplyResources(this.m_ckAutoLogin, "m_ckAutoLogin");
			this.m_ckAutoLogin.Name = "m_ckAutoLogin";
			// 
			// m_ckAutoStart
			// 
			resources.ApplyResources(this.m_ckAutoStart, "m_ckAutoStart");
			this.m_ckAutoStart.Name = "m_ckAutoStart";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// m_tpPhone
			// 
			this.m_tpPhone.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_tpPhone.Controls.Add(this.pictureBox9);
			this.m_tpPhone.Controls.Add(this.pictureBox8);
			this.m_tpPhone.Controls.Add(this.pictureBox7);
			this.m_tpPhone.Controls.Add(this.pictureBox6);
			this.m_tpPhone.Controls.Add(this.m_gbAccessCode);
			this.m_tpPhone.Controls.Add(this.m_gbPhoneNumber);
			this.m_tpPhone.Controls.Add(this.m_gbCallWaiting);
			this.m_tpPhone.Controls.Add(this.m_gbForward);
			resources.ApplyResources(this.m_tpPhone, "m_tpPhone");
			this.m_tpPhone.Name = "m_tpPhone";
			this.m_tpPhone.UseVisualStyleBackColor = true;
			// 
			// pictureBox9
			// 
			resources.ApplyResources(this.pictureBox9, "pictureBox9");
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.TabStop = false;
			// 
			// pictureBox8
			// 
			resources.ApplyResources(this.pictureBox8, "pictureBox8");
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.TabStop = false;
			// 
			// pictureBox7
			// 
			resources.ApplyResources(this.pictureBox7, "pictureBox7");
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox6
			// 
			resources.ApplyResources(this.pictureBox6, "pictureBox6");
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.TabStop = false;
			// 
			// m_gbAccessCode
			// 
			this.m_gbAccessCode.Controls.Add(this.m_ckUseExternalPrefix);
			this.m_gbAccessCode.Controls.Add(this.m_lbConferenceAccessCode);
			this.m_gbAccessCode.Controls.Add(this.m_tbConferenceAccessCode);
			this.m_gbAccessCode.Controls.Add(this.m_tbExternalPrefix);
			resources.ApplyResources(this.m_gbAccessCode, "m_gbAccessCode");
			this.m_gbAccessCode.Name = "m_gbAccessCode";
			this.m_gbAccessCode.TabStop = false;
			// 
			// m_ckUseExternalPrefix
			// 
			resources.ApplyResources(this.m_ckUseExternalPrefix, "m_ckUseExternalPrefix");
			this.m_ckUseExternalPrefix.Name = "m_ckUseExternalPrefix";
			this.m_ckUseExternalPrefix.CheckedChanged += new System.EventHandler(this.m_ckUseExternalPrefix_CheckedChanged);
			// 
			// m_lbConferenceAccessCode
			// 
			resources.ApplyResources(this.m_lbConferenceAccessCode, "m_lbConferenceAccessCode");
			this.m_lbConferenceAccessCode.Name = "m_lbConferenceAccessCode";
			// 
			// m_tbConferenceAccessCode
			// 
			resources.ApplyResources(this.m_tbConferenceAccessCode, "m_tbConferenceAccessCode");
			this.m_tbConferenceAccessCode.Name = "m_tbConferenceAccessCode";
			// 
			// m_tbExternalPrefix
			// 
			resources.ApplyResources(this.m_tbExternalPrefix, "m_tbExternalPrefix");
			this.m_tbExternalPrefix.Name = "m_tbExternalPrefix";
			// 
			// m_gbPhoneNumber
			// 
			this.m_gbPhoneNumber.Controls.Add(this.m_cbxAddress);
			this.m_gbPhoneNumber.Controls.Add(this.m_lbSeletPhoneNumberInfo);
			resources.ApplyResources(this.m_gbPhoneNumber, "m_gbPhoneNumber");
			this.m_gbPhoneNumber.Name = "m_gbPhoneNumber";
			this.m_gbPhoneNumber.TabStop = false;
			// 
			// m_cbxAddress
			// 
			this.m_cbxAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.m_cbxAddress, "m_cbxAddress");
			this.m_cbxAddress.Name = "m_cbxAddress";
			this.m_cbxAddress.SelectedIndexChanged += new System.EventHandler(this.m_cbxAddress_SelectedIndexChanged);
			// 
			// m_lbSeletPhoneNumberInfo
			// 
			resources.ApplyResources(this.m_lbSeletPhoneNumberInfo, "m_lbSeletPhoneNumberInfo");
			this.m_lbSeletPhoneNumberInfo.Name = "m_lbSeletPhoneNumberInfo";
			// 
			// m_gbCallWaiting
			// 
			this.m_gbCallWaiting.Controls.Add(this.m_ckCallWaiting);
			resources.ApplyResources(this.m_gbCallWaiting, "m_gbCallWaiting");
			this.m_gbCallWaiting.Name = "m_gbCallWaiting";
			this.m_gbCallWaiting.TabStop = false;
			// 
			// m_ckCallWaiting
			// 
			resources.ApplyResources(this.m_ckCallWaiting, "m_ckCallWaiting");
			this.m_ckCallWaiting.Name = "m_ckCallWaiting";
			this.m_ckCallWaiting.CheckedChanged += new System.EventHandler(this.m_ckCallWaiting_CheckedChanged);
			// 
			// m_gbForward
			// 
			this.m_gbForward.Controls.Add(this.m_ckForwardNoAnswerVMail);
			this.m_gbForward.Controls.Add(this.m_ckForwardBusyVMail);
			this.m_gbForward.Controls.Add(this.label11);
			this.m_gbForward.Controls.Add(this.m_ckForwardAllVMail);
			this.m_gbForward.Controls.Add(this.m_ckForwardNoAnswer);
			this.m_gbForward.Controls.Add(this.m_ckForwardBusy);
			this.m_gbForward.Controls.Add(this.m_ckForwardAll);
			this.m_gbForward.Controls.Add(this.m_tbForwardNoAnswer);
			this.m_gbForward.Controls.Add(this.m_tbForwardBusy);
			this.m_gbForward.Controls.Add(this.m_tbForwardAll);
			this.m_gbForward.Controls.Add(this.label10);
			resources.ApplyResources(this.m_gbForward, "m_gbForward");
			this.m_gbForward.Name = "m_gbForward";
			this.m_gbForward.TabStop = false;
			// 
			// m_ckForwardNoAnswerVMail
			// 
			resources.ApplyResources(this.m_ckForwardNoAnswerVMail, "m_ckForwardNoAnswerVMail");
			this.m_ckForwardNoAnswerVMail.Name = "m_ckForwardNoAnswerVMail";
			this.m_ckForwardNoAnswerVMail.CheckedChanged += new System.EventHandler(this.m_ckForwardNoAnswerVMail_CheckedChanged);
			// 
			// m_ckForwardBusyVMail
			// 
			resources.ApplyResources(this.m_ckForwardBusyVMail, "m_ckForwardBusyVMail");
			this.m_ckForwardBusyVMail.Name = "m_ckForwardBusyVMail";
			this.m_ckForwardBusyVMail.CheckedChanged += new System.EventHandler(this.m_ckForwardBusyVMail_CheckedChanged);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// m_ckForwardAllVMail
			// 
			resources.ApplyResources(this.m_ckForwardAllVMail, "m_ckForwardAllVMail");
			this.m_ckForwardAllVMail.Name = "m_ckForwardAllVMail";
			this.m_ckForwardAllVMail.CheckedChanged += new System.EventHandler(this.m_ckForwardAllVMail_CheckedChanged);
			// 
			// m_ckForwardNoAnswer
			// 
			resources.ApplyResources(this.m_ckForwardNoAnswer, "m_ckForwardNoAnswer");
			this.m_ckForwardNoAnswer.Name = "m_ckForwardNoAnswer";
			this.m_ckForwardNoAnswer.CheckedChanged += new System.EventHandler(this.m_ckForwardNoAnswer_CheckedChanged);
			// 
			// m_ckForwardBusy
			// 
			resources.ApplyResources(this.m_ckForwardBusy, "m_ckForwardBusy");
			this.m_ckForwardBusy.Name = "m_ckForwardBusy";
			this.m_ckForwardBusy.CheckedChanged += new System.EventHandler(this.m_ckForwardBusy_CheckedChanged);
			// 
			// m_ckForwardAll
			// 
			resources.ApplyResources(this.m_ckForwardAll, "m_ckForwardAll");
			this.m_ckForwardAll.Name = "m_ckForwardAll";
			this.m_ckForwardAll.CheckedChanged += new System.EventHandler(this.m_ckForwardAll_CheckedChanged);
			// 
			// m_tbForwardNoAnswer
			// 
			resources.ApplyResources(this.m_tbForwardNoAnswer, "m_tbForwardNoAnswer");
			this.m_tbForwardNoAnswer.Name = "m_tbForwardNoAnswer";
			this.m_tbForwardNoAnswer.TextChanged += new System.EventHandler(this.m_tbForwardNoAnswer_TextChanged);
			// 
			// m_tbForwardBusy
			// 
			resources.ApplyResources(this.m_tbForwardBusy, "m_tbForwardBusy");
			this.m_tbForwardBusy.Name = "m_tbForwardBusy";
			this.m_tbForwardBusy.TextChanged += new System.EventHandler(this.m_tbForwardBusy_TextChanged);
			// 
			// m_tbForwardAll
			// 
			resources.ApplyResources(this.m_tbForwardAll, "m_tbForwardAll");
			this.m_tbForwardAll.Name = "m_tbForwardAll";
			this.m_tbForwardAll.TextChanged += new System.EventHandler(this.m_tbForwardAll_TextChanged);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// m_tpAttendant
			// 
			this.m_tpAttendant.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_tpAttendant.Controls.Add(this.m_pnlAttendant);
			resources.ApplyResources(this.m_tpAttendant, "m_tpAttendant");
			this.m_tpAttendant.Name = "m_tpAttendant";
			this.m_tpAttendant.UseVisualStyleBackColor = true;
			// 
			// m_pnlAttendant
			// 
			this.m_pnlAttendant.Controls.Add(this.m_gbQueueCallStatus);
			this.m_pnlAttendant.Controls.Add(this.m_gbAutoAnswer);
			this.m_pnlAttendant.Controls.Add(this.m_gbServiceMode);
			resources.ApplyResources(this.m_pnlAttendant, "m_pnlAttendant");
			this.m_pnlAttendant.Name = "m_pnlAttendant";
			// 
			// m_gbQueueCallStatus
			// 
			this.m_gbQueueCallStatus.Controls.Add(this.m_pbQueueWaitWarningg);
			this.m_gbQueueCallStatus.Controls.Add(this.m_udQueueWaitWarning);
			this.m_gbQueueCallStatus.Controls.Add(this.m_pbQueueWaitAlert);
			this.m_gbQueueCallStatus.Controls.Add(this.label13);
			this.m_gbQueueCallStatus.Controls.Add(this.m_udQueueWaitAlert);
			this.m_gbQueueCallStatus.Controls.Add(this.m_pbQueueWaitNormal);
			this.m_gbQueueCallStatus.Controls.Add(this.label4);
			this.m_gbQueueCallStatus.Controls.Add(this.m_udQueueWaitNormal);
			this.m_gbQueueCallStatus.Controls.Add(this.pictureBox4);
			resources.ApplyResources(this.m_gbQueueCallStatus, "m_gbQueueCallStatus");
			this.m_gbQueueCallStatus.Name = "m_gbQueueCallStatus";
			this.m_gbQueueCallStatus.TabStop = false;
			// 
			// m_pbQueueWaitWarningg
			// 
			resources.ApplyResources(this.m_pbQueueWaitWarningg, "m_pbQueueWaitWarningg");
			this.m_pbQueueWaitWarningg.Name = "m_pbQueueWaitWarningg";
			this.m_pbQueueWaitWarningg.TabStop = false;
			// 
			// m_udQueueWaitWarning
			// 
			resources.ApplyResources(this.m_udQueueWaitWarning, "m_udQueueWaitWarning");
			this.m_udQueueWaitWarning.Maximum = new decimal(new int[] {
			400,
			0,
			0,
			0});
			this.m_udQueueWaitWarning.Minimum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.m_udQueueWaitWarning.Name = "m_udQueueWaitWarning";
			this.m_udQueueWaitWarning.Value = new decimal(new int[] {
			90,
			0,
			0,
			0});
			this.m_udQueueWaitWarning.ValueChanged += new System.EventHandler(this.m_udQueueWaitWarning_ValueChanged);
			// 
			// m_pbQueueWaitAlert
			// 
			resources.ApplyResources(this.m_pbQueueWaitAlert, "m_pbQueueWaitAlert");
			this.m_pbQueueWaitAlert.Name = "m_pbQueueWaitAlert";
			this.m_pbQueueWaitAlert.TabStop = false;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// m_udQueueWaitAlert
			// 
			resources.ApplyResources(this.m_udQueueWaitAlert, "m_udQueueWaitAlert");
			this.m_udQueueWaitAlert.Maximum = new decimal(new int[] {
			390,
			0,
			0,
			0});
			this.m_udQueueWaitAlert.Minimum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.m_udQueueWaitAlert.Name = "m_udQueueWaitAlert";
			this.m_udQueueWaitAlert.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.m_udQueueWaitAlert.ValueChanged += new System.EventHandler(this.m_udQueueWaitAlert_ValueChanged);
			// 
			// m_pbQueueWaitNormal
			// 
			resources.ApplyResources(this.m_pbQueueWaitNormal, "m_pbQueueWaitNormal");
			this.m_pbQueueWaitNormal.Name = "m_pbQueueWaitNormal";
			this.m_pbQueueWaitNormal.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// m_udQueueWaitNormal
			// 
			resources.ApplyResources(this.m_udQueueWaitNormal, "m_udQueueWaitNormal");
			this.m_udQueueWaitNormal.Maximum = new decimal(new int[] {
			380,
			0,
			0,
			0});
			this.m_udQueueWaitNormal.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.m_udQueueWaitNormal.Name = "m_udQueueWaitNormal";
			this.m_udQueueWaitNormal.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.m_udQueueWaitNormal.ValueChanged += new System.EventHandler(this.m_udQueueWaitNormal_ValueChanged);
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// m_gbAutoAnswer
			// 
			this.m_gbAutoAnswer.Controls.Add(this.label1);
			this.m_gbAutoAnswer.Controls.Add(this.label3);
			this.m_gbAutoAnswer.Controls.Add(this.m_udAnswerTime);
			this.m_gbAutoAnswer.Controls.Add(this.pictureBox3);
			this.m_gbAutoAnswer.Controls.Add(this.m_ckbAutoAnswer);
			resources.ApplyResources(this.m_gbAutoAnswer, "m_gbAutoAnswer");
			this.m_gbAutoAnswer.Name = "m_gbAutoAnswer";
			this.m_gbAutoAnswer.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// m_udAnswerTime
			// 
			resources.ApplyResources(this.m_udAnswerTime, "m_udAnswerTime");
			this.m_udAnswerTime.Maximum = new decimal(new int[] {
			400,
			0,
			0,
			0});
			this.m_udAnswerTime.Minimum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.m_udAnswerTime.Name = "m_udAnswerTime";
			this.m_udAnswerTime.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// m_ckbAutoAnswer
			// 
			resources.ApplyResources(this.m_ckbAutoAnswer, "m_ckbAutoAnswer");
			this.m_ckbAutoAnswer.Name = "m_ckbAutoAnswer";
			// 
			// m_gbServiceMode
			// 
			this.m_gbServiceMode.Controls.Add(this.m_ckbAutoServiceReady);
			this.m_gbServiceMode.Controls.Add(this.pictureBox5);
			resources.ApplyResources(this.m_gbServiceMode, "m_gbServiceMode");
			this.m_gbServiceMode.Name = "m_gbServiceMode";
			this.m_gbServiceMode.TabStop = false;
			// 
			// m_ckbAutoServiceReady
			// 
			resources.ApplyResources(this.m_ckbAutoServiceReady, "m_ckbAutoServiceReady");
			this.m_ckbAutoServiceReady.Name = "m_ckbAutoServiceReady";
			// 
			// pictureBox5
			// 
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			// 
			// m_tpMonitoring
			// 
			this.m_tpMonitoring.Controls.Add(this.m_pnlMonitoring);
			resources.ApplyResources(this.m_tpMonitoring, "m_tpMonitoring");
			this.m_tpMonitoring.Name = "m_tpMonitoring";
			this.m_tpMonitoring.UseVisualStyleBackColor = true;
			// 
			// m_pnlMonitoring
			// 
			this.m_pnlMonitoring.Controls.Add(this.groupBox1);
			this.m_pnlMonitoring.Controls.Add(this.m_gbMonitoringCallStatus);
			resources.ApplyResources(this.m_pnlMonitoring, "m_pnlMonitoring");
			this.m_pnlMonitoring.Name = "m_pnlMonitoring";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_ckbAutoMonitoring);
			this.groupBox1.Controls.Add(this.pictureBox12);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// m_ckbAutoMonitoring
			// 
			resources.ApplyResources(this.m_ckbAutoMonitoring, "m_ckbAutoMonitoring");
			this.m_ckbAutoMonitoring.Name = "m_ckbAutoMonitoring";
			// 
			// pictureBox12
			// 
			resources.ApplyResources(this.pictureBox12, "pictureBox12");
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.TabStop = false;
			// 
			// m_gbMonitoringCallStatus
			// 
			this.m_gbMonitoringCallStatus.Controls.Add(this.label16);
			this.m_gbMonitoringCallStatus.Controls.Add(this.label15);
			this.m_gbMonitoringCallStatus.Controls.Add(this.m_pbMonitoringBusyWarning);
			this.m_gbMonitoringCallStatus.Controls.Add(this.m_udMonitoringBusyWarning);
			this.m_gbMonitoringCallStatus.Controls.Add(this.m_pbMonitoringBusyAlert);
			this.m_gbMonitoringCallStatus.Controls.Add(this.label12);
			this.m_gbMonitoringCallStatus.Controls.Add(this.m_udMonitoringBusyAlert);
			this.m_gbMonitoringCallStatus.Controls.Add(this.m_pbMonitoringBusyNormal);
			this.m_gbMonitoringCallStatus.Controls.Add(this.label14);
			this.m_gbMonitoringCallStatus.Controls.Add(this.m_udMonitoringBusyNormal);
			this.m_gbMonitoringCallStatus.Controls.Add(this.pictureBox25);
			resources.ApplyResources(this.m_gbMonitoringCallStatus, "m_gbMonitoringCallStatus");
			this.m_gbMonitoringCallStatus.Name = "m_gbMonitoringCallStatus";
			this.m_gbMonitoringCallStatus.TabStop = false;
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// m_pbMonitoringBusyWarning
			// 
			resources.ApplyResources(this.m_pbMonitoringBusyWarning, "m_pbMonitoringBusyWarning");
			this.m_pbMonitoringBusyWarning.Name = "m_pbMonitoringBusyWarning";
			this.m_pbMonitoringBusyWarning.TabStop = false;
			// 
			// m_udMonitoringBusyWarning
			// 
			resources.ApplyResources(this.m_udMonitoringBusyWarning, "m_udMonitoringBusyWarning");
			this.m_udMonitoringBusyWarning.Maximum = new decimal(new int[] {
			400,
			0,
			0,
			0});
			this.m_udMonitoringBusyWarning.Minimum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.m_udMonitoringBusyWarning.Name = "m_udMonitoringBusyWarning";
			this.m_udMonitoringBusyWarning.Value = new decimal(new int[] {
			90,
			0,
			0,
			0});
			this.m_udMonitoringBusyWarning.ValueChanged += new System.EventHandler(this.m_udMonitoringBusyWarning_ValueChanged);
			// 
			// m_pbMonitoringBusyAlert
			// 
			resources.ApplyResources(this.m_pbMonitoringBusyAlert, "m_pbMonitoringBusyAlert");
			this.m_pbMonitoringBusyAlert.Name = "m_pbMonitoringBusyAlert";
			this.m_pbMonitoringBusyAlert.TabStop = false;
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// m_udMonitoringBusyAlert
			// 
			resources.ApplyResources(this.m_udMonitoringBusyAlert, "m_udMonitoringBusyAlert");
			this.m_udMonitoringBusyAlert.Maximum = new decimal(new int[] {
			390,
			0,
			0,
			0});
			this.m_udMonitoringBusyAlert.Minimum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.m_udMonitoringBusyAlert.Name = "m_udMonitoringBusyAlert";
			this.m_udMonitoringBusyAlert.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.m_udMonitoringBusyAlert.ValueChanged += new System.EventHandler(this.m_udMonitoringBusyAlert_ValueChanged);
			// 
			// m_pbMonitoringBusyNormal
			// 
			resources.ApplyResources(this.m_pbMonitoringBusyNormal, "m_pbMonitoringBusyNormal");
			this.m_pbMonitoringBusyNormal.Name = "m_pbMonitoringBusyNormal";
			this.m_pbMonitoringBusyNormal.TabStop = false;
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// m_udMonitoringBusyNormal
			// 
			resources.ApplyResources(this.m_udMonitoringBusyNormal, "m_udMonitoringBusyNormal");
			this.m_udMonitoringBusyNormal.Maximum = new decimal(new int[] {
			380,
			0,
			0,
			0});
			this.m_udMonitoringBusyNormal.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.m_udMonitoringBusyNormal.Name = "m_udMonitoringBusyNormal";
			this.m_udMonitoringBusyNormal.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.m_udMonitoringBusyNormal.ValueChanged += new System.EventHandler(this.m_udMonitoringBusyNormal_ValueChanged);
			// 
			// pictureBox25
			// 
			resources.ApplyResources(this.pictureBox25, "pictureBox25");
			this.pictureBox25.Name = "pictureBox25";
			this.pictureBox25.TabStop = false;
			// 
			// m_tpPrivacy
			// 
			this.m_tpPrivacy.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_tpPrivacy.Controls.Add(this.m_pnlPrivacy);
			resources.ApplyResources(this.m_tpPrivacy, "m_tpPrivacy");
			this.m_tpPrivacy.Name = "m_tpPrivacy";
			this.m_tpPrivacy.UseVisualStyleBackColor = true;
			// 
			// m_pnlPrivacy
			// 
			this.m_pnlPrivacy.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlPrivacy.Controls.Add(this.pictureBox11);
			this.m_pnlPrivacy.Controls.Add(this.pictureBox10);
			this.m_pnlPrivacy.Controls.Add(this.m_gbVoiceMailPassword);
			this.m_pnlPrivacy.Controls.Add(this.m_gbLoginPassword);
			resources.ApplyResources(this.m_pnlPrivacy, "m_pnlPrivacy");
			this.m_pnlPrivacy.Name = "m_pnlPrivacy";
			// 
			// pictureBox11
			// 
			resources.ApplyResources(this.pictureBox11, "pictureBox11");
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.TabStop = false;
			// 
			// pictureBox10
			// 
			resources.ApplyResources(this.pictureBox10, "pictureBox10");
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.TabStop = false;
			// 
			// m_gbVoiceMailPassword
			// 
			this.m_gbVoiceMailPassword.Controls.Add(this.m_tbConfirmVoiceMailPassword);
			this.m_gbVoiceMailPassword.Controls.Add(this.label7);
			this.m_gbVoiceMailPassword.Controls.Add(this.m_tbCurrentVoiceMailPassword);
			this.m_gbVoiceMailPassword.Controls.Add(this.m_tbNewVoiceMailPassword);
			this.m_gbVoiceMailPassword.Controls.Add(this.label2);
			this.m_gbVoiceMailPassword.Controls.Add(this.label9);
			resources.ApplyResources(this.m_gbVoiceMailPassword, "m_gbVoiceMailPassword");
			this.m_gbVoiceMailPassword.Name = "m_gbVoiceMailPassword";
			this.m_gbVoiceMailPassword.TabStop = false;
			// 
			// m_tbConfirmVoiceMailPassword
			// 
			resources.ApplyResources(this.m_tbConfirmVoiceMailPassword, "m_tbConfirmVoiceMailPassword");
			this.m_tbConfirmVoiceMailPassword.Name = "m_tbConfirmVoiceMailPassword";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// m_tbCurrentVoiceMailPassword
			// 
			resources.ApplyResources(this.m_tbCurrentVoiceMailPassword, "m_tbCurrentVoiceMailPassword");
			this.m_tbCurrentVoiceMailPassword.Name = "m_tbCurrentVoiceMailPassword";
			// 
			// m_tbNewVoiceMailPassword
			// 
			resources.ApplyResources(this.m_tbNewVoiceMailPassword, "m_tbNewVoiceMailPassword");
			this.m_tbNewVoiceMailPassword.Name = "m_tbNewVoiceMailPassword";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// m_gbLoginPassword
			// 
			this.m_gbLoginPassword.Controls.Add(this.m_tbConfirmLoginPassword);
			this.m_gbLoginPassword.Controls.Add(this.label6);
			this.m_gbLoginPassword.Controls.Add(this.label8);
			this.m_gbLoginPassword.Controls.Add(this.m_tbCurrentLoginPassword);
			this.m_gbLoginPassword.Controls.Add(this.m_tbNewLoginPassword);
			this.m_gbLoginPassword.Controls.Add(this.label5);
			resources.ApplyResources(this.m_gbLoginPassword, "m_gbLoginPassword");
			this.m_gbLoginPassword.Name = "m_gbLoginPassword";
			this.m_gbLoginPassword.TabStop = false;
			// 
			// m_tbConfirmLoginPassword
			// 
			resources.ApplyResources(this.m_tbConfirmLoginPassword, "m_tbConfirmLoginPassword");
			this.m_tbConfirmLoginPassword.Name = "m_tbConfirmLoginPassword";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// m_tbCurrentLoginPassword
			// 
			resources.ApplyResources(this.m_tbCurrentLoginPassword, "m_tbCurrentLoginPassword");
			this.m_tbCurrentLoginPassword.Name = "m_tbCurrentLoginPassword";
			// 
			// m_tbNewLoginPassword
			// 
			resources.ApplyResources(this.m_tbNewLoginPassword, "m_tbNewLoginPassword");
			this.m_tbNewLoginPassword.Name = "m_tbNewLoginPassword";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// m_tpCallManager
			// 
			this.m_tpCallManager.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_tpCallManager.Controls.Add(this.pictureBox19);
			this.m_tpCallManager.Controls.Add(this.m_gbCallManager);
			resources.ApplyResources(this.m_tpCallManager, "m_tpCallManager");
			this.m_tpCallManager.Name = "m_tpCallManager";
			this.m_tpCallManager.UseVisualStyleBackColor = true;
			// 
			// pictureBox19
			// 
			resources.ApplyResources(this.pictureBox19, "pictureBox19");
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.TabStop = false;
			// 
			// m_gbCallManager
			// 
			this.m_gbCallManager.Controls.Add(this.m_btnCMRemove);
			this.m_gbCallManager.Controls.Add(this.m_btnCMModify);
			this.m_gbCallManager.Controls.Add(this.m_btnCMAdd);
			this.m_gbCallManager.Controls.Add(this.m_oTableCallManager);
			resources.ApplyResources(this.m_gbCallManager, "m_gbCallManager");
			this.m_gbCallManager.Name = "m_gbCallManager";
			this.m_gbCallManager.TabStop = false;
			// 
			// m_btnCMRemove
			// 
			resources.ApplyResources(this.m_btnCMRemove, "m_btnCMRemove");
			this.m_btnCMRemove.Name = "m_btnCMRemove";
			this.m_btnCMRemove.UseVisualStyleBackColor = true;
			this.m_btnCMRemove.Click += new System.EventHandler(this.m_btnCMRemove_Click);
			// 
			// m_btnCMModify
			// 
			resources.ApplyResources(this.m_btnCMModify, "m_btnCMModify");
			this.m_btnCMModify.Name = "m_btnCMModify";
			this.m_btnCMModify.UseVisualStyleBackColor = true;
			this.m_btnCMModify.Click += new System.EventHandler(this.m_btnCMModify_Click);
			// 
			// m_btnCMAdd
			// 
			resources.ApplyResources(this.m_btnCMAdd, "m_btnCMAdd");
			this.m_btnCMAdd.Name = "m_btnCMAdd";
			this.m_btnCMAdd.UseVisualStyleBackColor = true;
			this.m_btnCMAdd.Click += new System.EventHandler(this.m_btnCMAdd_Click);
			// 
			// m_oTableCallManager
			// 
			this.m_oTableCallManager.BorderColor = System.Drawing.Color.Black;
			this.m_oTableCallManager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_oTableCallManager.ColumnModel = this.m_oCMCallManager;
			this.m_oTableCallManager.ColumnResizing = false;
			this.m_oTableCallManager.ContextMenuStrip = this.m_cmsCallManager;
			this.m_oTableCallManager.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_oTableCallManager.CustomEditKey = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.Control) 
			| System.Windows.Forms.Keys.Alt)));
			this.m_oTableCallManager.DataMember = null;
			this.m_oTableCallManager.DataSourceColumnBinder = dataSourceColumnBinder1;
			this.m_oTableCallManager.EditStartAction = XPTable.Editors.EditStartAction.CustomKey;
			this.m_oTableCallManager.FullRowSelect = true;
			this.m_oTableCallManager.GridLines = XPTable.Models.GridLines.Both;
			this.m_oTableCallManager.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.m_oTableCallManager.HeaderFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.m_oTableCallManager.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.m_oTableCallManager, "m_oTableCallManager");
			this.m_oTableCallManager.Name = "m_oTableCallManager";
			this.m_oTableCallManager.SelectionBackColor = System.Drawing.Color.Lavender;
			this.m_oTableCallManager.SelectionForeColor = System.Drawing.Color.Black;
			this.m_oTableCallManager.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
			this.m_oTableCallManager.TableModel = this.m_oTMCallManager;
			this.m_oTableCallManager.UnfocusedBorderColor = System.Drawing.Color.Black;
			this.m_oTableCallManager.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableCallManager_CellMouseDown);
			// 
			// m_oCMCallManager
			// 
			this.m_oCMCallManager.Columns.AddRange(new XPTable.Models.Column[] {
			this.m_tcCMIP,
			this.m_tcCMPort,
			this.m_tcCMStatus});
			this.m_oCMCallManager.HeaderHeight = 30;
			// 
			// m_tcCMIP
			// 
			resources.ApplyResources(this.m_tcCMIP, "m_tcCMIP");
			// 
			// m_tcCMPort
			// 
			resources.ApplyResources(this.m_tcCMPort, "m_tcCMPort");
			// 
			// m_tcCMStatus
			// 
			resources.ApplyResources(this.m_tcCMStatus, "m_tcCMStatus");
			// 
			// m_cmsCallManager
			// 
			this.m_cmsCallManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_tsmiCMAdd,
			this.m_tsmiCMModify,
			this.m_tsmiCMRemove});
			this.m_cmsCallManager.Name = "m_cmsCallManager";
			this.m_cmsCallManager.ShowImageMargin = false;
			resources.ApplyResources(this.m_cmsCallManager, "m_cmsCallManager");
			// 
			// m_tsmiCMAdd
			// 
			this.m_tsmiCMAdd.Name = "m_tsmiCMAdd";
			resources.ApplyResources(this.m_tsmiCMAdd, "m_tsmiCMAdd");
			this.m_tsmiCMAdd.Click += new System.EventHandler(this.m_tsmiCMAdd_Click);
			// 
			// m_tsmiCMModify
			// 
			this.m_tsmiCMModify.Name = "m_tsmiCMModify";
			resources.ApplyResources(this.m_tsmiCMModify, "m_tsmiCMModify");
			this.m_tsmiCMModify.Click += new System.EventHandler(this.m_tsmiCMModify_Click);
			// 
			// m_tsmiCMRemove
			// 
			this.m_tsmiCMRemove.Name = "m_tsmiCMRemove";
			resources.ApplyResources(this.m_tsmiCMRemove, "m_tsmiCMRemove");
			this.m_tsmiCMRemove.Click += new System.EventHandler(this.m_tsmiCMDelete_Click);
			// 
			// m_oTMCallManager
			// 
			this.m_oTMCallManager.RowHeight = 25;
			// 
			// m_tpPresenceServer
			// 
			this.m_tpPresenceServer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_tpPresenceServer.Controls.Add(this.pictureBox33);
			this.m_tpPresenceServer.Controls.Add(this.m_gbPresenceServer);
			resources.ApplyResources(this.m_tpPresenceServer, "m_tpPresenceServer");
			this.m_tpPresenceServer.Name = "m_tpPresenceServer";
			this.m_tpPresenceServer.UseVisualStyleBackColor = true;
			// 
			// pictureBox33
			// 
			resources.ApplyResources(this.pictureBox33, "pictureBox33");
			this.pictureBox33.Name = "pictureBox33";
			this.pictureBox33.TabStop = false;
			// 
			// m_gbPresenceServer
			// 
			this.m_gbPresenceServer.Controls.Add(this.m_btnPSRemove);
			this.m_gbPresenceServer.Controls.Add(this.m_btnPSModify);
			this.m_gbPresenceServer.Controls.Add(this.m_btnPSAdd);
			this.m_gbPresenceServer.Controls.Add(this.m_oTablePresenceServer);
			resources.ApplyResources(this.m_gbPresenceServer, "m_gbPresenceServer");
			this.m_gbPresenceServer.Name = "m_gbPresenceServer";
			this.m_gbPresenceServer.TabStop = false;
			// 
			// m_btnPSRemove
			// 
			resources.ApplyResources(this.m_btnPSRemove, "m_btnPSRemove");
			this.m_btnPSRemove.Name = "m_btnPSRemove";
			this.m_btnPSRemove.UseVisualStyleBackColor = true;
			this.m_btnPSRemove.Click += new System.EventHandler(this.m_btnPSRemove_Click);
			// 
			// m_btnPSModify
			// 
			resources.ApplyResources(this.m_btnPSModify, "m_btnPSModify");
			this.m_btnPSModify.Name = "m_btnPSModify";
			this.m_btnPSModify.UseVisualStyleBackColor = true;
			this.m_btnPSModify.Click += new System.EventHandler(this.m_btnPSModify_Click);
			// 
			// m_btnPSAdd
			// 
			resources.ApplyResources(this.m_btnPSAdd, "m_btnPSAdd");
			this.m_btnPSAdd.Name = "m_btnPSAdd";
			this.m_btnPSAdd.UseVisualStyleBackColor = true;
			this.m_btnPSAdd.Click += new System.EventHandler(this.m_btnPSAdd_Click);
			// 
			// m_oTablePresenceServer
			// 
			this.m_oTablePresenceServer.BorderColor = System.Drawing.Color.Black;
			this.m_oTablePresenceServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_oTablePresenceServer.ColumnModel = this.m_oCMPresenceServer;
			this.m_oTablePresenceServer.ColumnResizing = false;
			this.m_oTablePresenceServer.ContextMenuStrip = this.m_cmsPresenceServer;
			this.m_oTablePresenceServer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_oTablePresenceServer.CustomEditKey = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.Control) 
			| System.Windows.Forms.Keys.Alt)));
			this.m_oTablePresenceServer.DataMember = null;
			this.m_oTablePresenceServer.DataSourceColumnBinder = dataSourceColumnBinder2;
			this.m_oTablePresenceServer.EditStartAction = XPTable.Editors.EditStartAction.CustomKey;
			this.m_oTablePresenceServer.FullRowSelect = true;
			this.m_oTablePresenceServer.GridLines = XPTable.Models.GridLines.Both;
			this.m_oTablePresenceServer.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.m_oTablePresenceServer.HeaderFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.m_oTablePresenceServer.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.m_oTablePresenceServer, "m_oTablePresenceServer");
			this.m_oTablePresenceServer.Name = "m_oTablePresenceServer";
			this.m_oTablePresenceServer.SelectionBackColor = System.Drawing.Color.Lavender;
			this.m_oTablePresenceServer.SelectionForeColor = System.Drawing.Color.Black;
			this.m_oTablePresenceServer.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
			this.m_oTablePresenceServer.TableModel = this.m_oTMPresenceServer;
			this.m_oTablePresenceServer.UnfocusedBorderColor = System.Drawing.Color.Black;
			this.m_oTablePresenceServer.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTablePresenceServer_CellMouseDown);
			// 
			// m_oCMPresenceServer
			// 
			this.m_oCMPresenceServer.Columns.AddRange(new XPTable.Models.Column[] {
			this.m_tcPSIP,
			this.m_tcPSPort,
			this.m_tcPSStatus});
			this.m_oCMPresenceServer.HeaderHeight = 30;
			// 
			// m_tcPSIP
			// 
			resources.ApplyResources(this.m_tcPSIP, "m_tcPSIP");
			// 
			// m_tcPSPort
			// 
			resources.ApplyResources(this.m_tcPSPort, "m_tcPSPort");
			// 
			// m_tcPSStatus
			// 
			resources.ApplyResources(this.m_tcPSStatus, "m_tcPSStatus");
			// 
			// m_cmsPresenceServer
			// 
			this.m_cmsPresenceServer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_tsmiPSAdd,
			this.m_tsmiPSModify,
			this.m_tsmiPSRemove});
			this.m_cmsPresenceServer.Name = "m_cmsPresenceServer";
			this.m_cmsPresenceServer.ShowImageMargin = false;
			resources.ApplyResources(this.m_cmsPresenceServer, "m_cmsPresenceServer");
			// 
			// m_tsmiPSAdd
			// 
			this.m_tsmiPSAdd.Name = "m_tsmiPSAdd";
			resources.ApplyResources(this.m_tsmiPSAdd, "m_tsmiPSAdd");
			this.m_tsmiPSAdd.Click += new System.EventHandler(this.m_tsmiPSAdd_Click);
			// 
			// m_tsmiPSModify
			// 
			this.m_tsmiPSModify.Name = "m_tsmiPSModify";
			resources.ApplyResources(this.m_tsmiPSModify, "m_tsmiPSModify");
			this.m_tsmiPSModify.Click += new System.EventHandler(this.m_tsmiPSModify_Click);
			// 
			// m_tsmiPSRemove
			// 
			this.m_tsmiPSRemove.Name = "m_tsmiPSRemove";
			resources.ApplyResources(this.m_tsmiPSRemove, "m_tsmiPSRemove");
			this.m_tsmiPSRemove.Click += new System.EventHandler(this.m_tsmiPSRemove_Click);
			// 
			// m_oTMPresenceServer
			// 
			this.m_oTMPresenceServer.RowHeight = 25;
			// 
			// m_pnlBottom
			// 
			this.m_pnlBottom.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlBottom.Controls.Add(this.m_btnCancel);
			this.m_pnlBottom.Controls.Add(this.m_btnOk);
			resources.ApplyResources(this.m_pnlBottom, "m_pnlBottom");
			this.m_pnlBottom.Name = "m_pnlBottom";
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// m_btnOk
			// 
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
			// 
			// m_tabMenu
			// 
			this.m_tabMenu.BackColor = System.Drawing.Color.WhiteSmoke;
			resources.ApplyResources(this.m_tabMenu, "m_tabMenu");
			this.m_tabMenu.FlipButtons = false;
			this.m_tabMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_tabGeneral,
			this.m_tabCall,
			this.m_tabAttendant,
			this.m_tabMonitoring,
			this.m_tabPrivacy,
			this.m_tabCallManager,
			this.m_tabPresenceServer});
			this.m_tabMenu.Name = "m_tabMenu";
			this.m_tabMenu.RenderStyle = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.m_tabMenu.SelectedTab = this.m_tabGeneral;
			this.m_tabMenu.UseVisualStyles = true;
			this.m_tabMenu.SelectedTabChanged += new System.EventHandler<Messir.Windows.Forms.SelectedTabChangedEventArgs>(this.m_tabMenu_SelectedTabChanged);
			// 
			// m_tabGeneral
			// 
			this.m_tabGeneral.Checked = true;
			resources.ApplyResources(this.m_tabGeneral, "m_tabGeneral");
			this.m_tabGeneral.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.m_tabGeneral.IsSelected = true;
			this.m_tabGeneral.Margin = new System.Windows.Forms.Padding(0);
			this.m_tabGeneral.Name = "m_tabGeneral";
			this.m_tabGeneral.Padding = new System.Windows.Forms.Padding(0);
			this.m_tabGeneral.SelectedFont = new System.Drawing.Font("굴림", 9F);
			this.m_tabGeneral.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			// 
			// m_tabCall
			// 
			resources.ApplyResources(this.m_tabCall, "m_tabCall");
			this.m_tabCall.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.m_tabCall.IsSelected = false;
			this.m_tabCall.Margin = new System.Windows.Forms.Padding(0);
			this.m_tabCall.Name = "m_tabCall";
			this.m_tabCall.Padding = new System.Windows.Forms.Padding(0);
			this.m_tabCall.SelectedFont = new System.Drawing.Font("굴림", 9F);
			this.m_tabCall.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			// 
			// m_tabAttendant
			// 
			resources.ApplyResources(this.m_tabAttendant, "m_tabAttendant");
			this.m_tabAttendant.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.m_tabAttendant.IsSelected = false;
			this.m_tabAttendant.Margin = new System.Windows.Forms.Padding(0);
			this.m_tabAttendant.Name = "m_tabAttendant";
			this.m_tabAttendant.Padding = new System.Windows.Forms.Padding(0);
			this.m_tabAttendant.SelectedFont = new System.Drawing.Font("굴림", 9F);
			this.m_tabAttendant.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			// 
			// m_tabMonitoring
			// 
			resources.ApplyResources(this.m_tabMonitoring, "m_tabMonitoring");
			this.m_tabMonitoring.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.m_tabMonitoring.IsSelected = false;
			this.m_tabMonitoring.Margin = new System.Windows.Forms.Padding(0);
			this.m_tabMonitoring.Name = "m_tabMonitoring";
			this.m_tabMonitoring.Padding = new System.Windows.Forms.Padding(0);
			this.m_tabMonitoring.SelectedFont = new System.Drawing.Font("굴림", 9F);
			this.m_tabMonitoring.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			// 
			// m_tabPrivacy
			// 
			resources.ApplyResources(this.m_tabPrivacy, "m_tabPrivacy");
			this.m_tabPrivacy.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.m_tabPrivacy.IsSelected = false;
			this.m_tabPrivacy.Margin = new System.Windows.Forms.Padding(0);
			this.m_tabPrivacy.Name = "m_tabPrivacy";
			this.m_tabPrivacy.Padding = new System.Windows.Forms.Padding(0);
			this.m_tabPrivacy.SelectedFont = new System.Drawing.Font("굴림", 9F);
			this.m_tabPrivacy.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			// 
			// m_tabCallManager
			// 
			resources.ApplyResources(this.m_tabCallManager, "m_tabCallManager");
			this.m_tabCallManager.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.m_tabCallManager.IsSelected = false;
			this.m_tabCallManager.Margin = new System.Windows.Forms.Padding(0);
			this.m_tabCallManager.Name = "m_tabCallManager";
			this.m_tabCallManager.Padding = new System.Windows.Forms.Padding(0);
			this.m_tabCallManager.SelectedFont = new System.Drawing.Font("굴림", 9F);
			this.m_tabCallManager.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			// 
			// m_tabPresenceServer
			// 
			resources.ApplyResources(this.m_tabPresenceServer, "m_tabPresenceServer");
			this.m_tabPresenceServer.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.m_tabPresenceServer.IsSelected = false;
			this.m_tabPresenceServer.Margin = new System.Windows.Forms.Padding(0);
			this.m_tabPresenceServer.Name = "m_tabPresenceServer";
			this.m_tabPresenceServer.Padding = new System.Windows.Forms.Padding(0);
			this.m_tabPresenceServer.SelectedFont = new System.Drawing.Font("굴림", 9F);
			this.m_tabPresenceServer.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			// 
			// FormConfiguration
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_tabMenu);
			this.Controls.Add(this.m_pnlBottom);
			this.Controls.Add(this.m_tabConfigFeature);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConfiguration";
			this.ShowInTaskbar = false;
			this.Closed += new System.EventHandler(this.EnvConfigFrm_Closed);
			this.m_tabConfigFeature.ResumeLayout(false);
			this.m_tpGeneral.ResumeLayout(false);
			this.m_pnlGeneral.ResumeLayout(false);
			this.m_gbAlphaBlend.ResumeLayout(false);
			this.m_gbAlphaBlend.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
			this.m_gbView.ResumeLayout(false);
			this.m_gbView.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.m_gbLogin.ResumeLayout(false);
			this.m_gbLogin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.m_tpPhone.ResumeLayout(false);
			this.m_tpPhone.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.m_gbAccessCode.ResumeLayout(false);
			this.m_gbAccessCode.PerformLayout();
			this.m_gbPhoneNumber.ResumeLayout(false);
			this.m_gbCallWaiting.ResumeLayout(false);
			this.m_gbForward.ResumeLayout(false);
			this.m_gbForward.PerformLayout();
			this.m_tpAttendant.ResumeLayout(false);
			this.m_pnlAttendant.ResumeLayout(false);
			this.m_gbQueueCallStatus.ResumeLayout(false);
			this.m_gbQueueCallStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pbQueueWaitWarningg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udQueueWaitWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbQueueWaitAlert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udQueueWaitAlert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbQueueWaitNormal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udQueueWaitNormal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.m_gbAutoAnswer.ResumeLayout(false);
			this.m_gbAutoAnswer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_udAnswerTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.m_gbServiceMode.ResumeLayout(false);
			this.m_gbServiceMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.m_tpMonitoring.ResumeLayout(false);
			this.m_pnlMonitoring.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
			this.m_gbMonitoringCallStatus.ResumeLayout(false);
			this.m_gbMonitoringCallStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pbMonitoringBusyWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udMonitoringBusyWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbMonitoringBusyAlert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udMonitoringBusyAlert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pbMonitoringBusyNormal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_udMonitoringBusyNormal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
			this.m_tpPrivacy.ResumeLayout(false);
			this.m_pnlPrivacy.ResumeLayout(false);
			this.m_pnlPrivacy.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
			this.m_gbVoiceMailPassword.ResumeLayout(false);
			this.m_gbVoiceMailPassword.PerformLayout();
			this.m_gbLoginPassword.ResumeLayout(false);
			this.m_gbLoginPassword.PerformLayout();
			this.m_tpCallManager.ResumeLayout(false);
			this.m_tpCallManager.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
			this.m_gbCallManager.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oTableCallManager)).EndInit();
			this.m_cmsCallManager.ResumeLayout(false);
			this.m_tpPresenceServer.ResumeLayout(false);
			this.m_tpPresenceServer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
			this.m_gbPresenceServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oTablePresenceServer)).EndInit();
			this.m_cmsPresenceServer.ResumeLayout(false);
			this.m_pnlBottom.ResumeLayout(false);
			this.m_tabMenu.ResumeLayout(false);
			this.m_tabMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
