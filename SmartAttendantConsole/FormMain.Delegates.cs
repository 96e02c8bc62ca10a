/*
 * Declares, inside the partial FormMain class, the delegate types whose signatures describe
 * form-level operations: closing, login steps, control enabling and text, tree node and table row
 * updates, timer switches, soft keys, and conference, park, monitoring and phone book displays.
 * The Timer alias picks System.Timers.Timer, because System.Threading, System.Timers and
 * System.Windows.Forms are all imported and each defines a Timer type, so the bare name would
 * otherwise be ambiguous.
 */
using System.Collections;


using System.Net.Sockets;


using System.Threading;
using System.Timers;


using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

using SmartAttendantConsole.Data;

using SmartAttendantConsole.CallData;
using SmartAttendantConsole.SELDALIO;

using AppModule.InterProcessComm;


using Hashtable = System.Collections.Hashtable;
using Timer = System.Timers.Timer;
using Graphics = System.Drawing.Graphics;

namespace SmartAttendantConsole
{
	public partial class FormMain : Form
	{
        /// <summary>
        /// This type, m_evtFrmNoneArguemnt and m_evtDisconnect have the same parameterless shape
        /// but are distinct delegate types, so an instance of one cannot be assigned to a variable
        /// of another without wrapping it.
        /// </summary>
        public delegate void m_evtFrmClose();
		public delegate void m_evtChangeAddrss(string sAddress);
        public delegate void m_evtClearDirectoryControls();
		/// <summary>
		/// The Control parameter names the target control, so one delegate type serves any control
		/// on the form.
		/// </summary>
		public delegate void m_evtControlEnableChange(Control oControl, bool bEnable);
		public delegate void m_evtSetControlText(Control oControl, string sText);
		public delegate void m_evtLoginTimeStart( bool bIsStart );
		public delegate void m_evtShowAndRunAfterPSLogin();
        public delegate void m_evtLoginRequest();
        public delegate void m_evtLoginSuccess();
        public delegate void m_evtDisconnect();
		public delegate void m_evtShowAndRunAfterCMLogin();
		public delegate void m_evtSelectParkGroup();
		public delegate void m_evtNotifyShow(string sTitle, string sText);
		public delegate void m_evtSelectCallNode(int nCallId);
		public delegate void m_evtRemoveDisconnectCallNode(int nCallId);
		public delegate void m_evtShowAndRunAfterLogin();
        public delegate void m_evtSetTerminalStatus(bool status);
		public delegate void m_evtLoginPannelEnableChange( bool bEnable );
		public delegate void m_evtFrmNoneArguemnt();
		
		public delegate void m_evtChangeStatusTableRow( UserInfo oUserInfo, XPTable.Models.TableModel oTableModel);
		/// <summary>
		/// This delegate and the two after it share one signature that takes an XPTable TableModel
		/// and a Row separately, so each works with any table on the form.
		/// </summary>
		public delegate void m_evtDeleteTableRow( XPTable.Models.TableModel oTableModel, XPTable.Models.Row oRow);
		public delegate void m_evtAddTableRow( XPTable.Models.TableModel oTableModel, XPTable.Models.Row oRow);
		public delegate void m_evtAddTableRowAtFirst( XPTable.Models.TableModel oTableModel, XPTable.Models.Row oRow);
		public delegate void m_evtClearSearchList();
		/// <summary>
		/// Like m_evtCallStatusDisplayEnable, m_evtAutoAnswerEnable and m_evtKeepAliveEnable, it
		/// pairs an interval with a start flag.
		/// </summary>
		public delegate void m_evtSearchEnable(int nInterval, bool bIsStart);
		public delegate void m_evtSortSearchList();
		public delegate void m_evtStartUserListRefresh();

		public delegate void m_evtNodeUpdate( TreeNode oTreeNode, string sNodeName, int nImageIndex );

		public delegate void m_evtCallStatusDisplayEnable(int nInterval, bool bIsStart);
		public delegate void m_evtAutoAnswerEnable(int nInterval, bool bIsStart);

		public delegate void m_evtChangeCellColorSearchTableRow( UserInfo oUserInfo , XPTable.Models.TableModel oTableModel, bool isInvert );
		public delegate void m_evtRunAttendantServiceReady();

		public delegate void m_evtChangeServiceReady( bool isRun );

		public delegate void m_evtDisplaySoftKey();
		public delegate void m_evtDisplayCallStatus();

		public delegate void m_evtDrawSoftKey(int callId, CallData.SoftKeyGroup oSoftKeyGroup);
		public delegate void m_evtDrawSoftKeyBtn();
		public delegate void m_evtShowFavoriteList(bool isShow);
		public delegate void m_evtDisplayText(string sText);
		public delegate void m_evtKeepAliveEnable(int nInterval, bool bIsStart);

        /// <summary>
        /// From here on, several delegates take a SELDALIO message object (display indicator,
        /// conference list, park call and park group lists, prompt, participant list) as their only
        /// argument.
        /// </summary>
        public delegate void m_evtDisplayIndicator(SELDALIODisplayIndicator oDisplayIndicator);
        public delegate void m_evtConferenceListWindowsShow(SELDALIOConferenceListInfo oConferenceListInfo);

		public delegate void m_evtParticipantShow( string selectedAddress, int callId );
		public delegate void m_evtConferenceLayoutShow( string sLayout, int callId );

		public delegate void m_evtParkCallBroker(SELDALIOParkCallList oParkCallList);
		public delegate void m_evtParkGroupBroker(SELDALIOParkGroupList oParkGroupList);
		public delegate void m_evtLoadMonitoringBoard();
		public delegate void m_evtRunMonitoringBoard( bool isRun );
		public delegate void m_evtMonitoringItemUpdate( MonitoringItem oMonitoringItem );
		public delegate void m_evtFrmServerReconnect(bool bStart);
		/// <summary>
		/// Carries a state text, a name and an image index together with the Call they apply to.
		/// </summary>
		public delegate void m_evtUpdateBroker(string state, string name, int stateImageIndex, Call oCall);
		public delegate void m_evtPromptBroker(SELDALIOPrompt oPrompt);
		public delegate void m_evtShowParkList(bool isShow);
		public delegate void m_evtLoadPhoneBook();
		public delegate void m_evtRunPhoneBook( bool isRun );
		public delegate void m_evtParticipantBroker(SELDALIOParticipantList oParticipantList);
		public delegate void m_evtChangeLayout( FormLayout enLayout );
		public delegate void m_evtChangeDirectoryUpdate( bool isShow );
		
		public delegate void m_evtShowTableRow(XPTable.Models.TableModel oTableModel, XPTable.Models.Row oRow, bool isShow);
		
										
	}
}
