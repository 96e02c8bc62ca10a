/*
 * This part of the main form lays soft-key groups onto the function buttons F1–F7, runs the clock
 * and call-timer label, and handles call-list selection and dragging, the dial box with its
 * history list, and the public-search context menu. A group is drawn either as up to seven keys in
 * place or in pages of six, with F7 as a ">>" paging button. The page number lives in
 * m_nSoftKeyMoreCount: selecting a call resets it, and pressing ">>" advances it before
 * DisplaySoftKeyGroup is called again. Each drawn button's Tag holds a SoftKeyButton, which the
 * click, tooltip and disconnect handlers read back; a click sends it through SSCPCMProvider. Dial
 * and copy-to-private requests go to SSCPCMProvider and SSCPPSProvider.
 */
using System;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using SmartAttendantConsole.CallData;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace SmartAttendantConsole
{
	public partial class FormMain : System.Windows.Forms.Form
	{ 
		/// <summary>
		/// Shows one page of at most six keys on F1–F6 and puts the paging button on F7. The page
		/// starts at m_nSoftKeyMoreCount * 6, so the counter must already hold the wanted page
		/// number when this runs.
		/// </summary>
		private void DrawSoftKeyMoreThenButton(int callId, CallData.SoftKeyGroup oSoftKeyGroup)
		{
			// On the UI thread the buttons are written directly. From any other thread the same
			// call is re-posted with BeginInvoke, which returns before the buttons change.
			if(this.InvokeRequired == false)
			{
				int nIndex = 0,nCount = oSoftKeyGroup._softKeyGroup.Count;

				if(this.m_nSoftKeyMoreCount > 0)
				{
					int n;
					// Example with 14 keys: counter 2 gives a start of 12, so keys 12 and 13 land
					// on F1 and F2. Counter 3 gives 18, which is at least 14, so the page wraps
					// back to the first one and the counter is reset to 0.
					n = this.m_nSoftKeyMoreCount * 6;
					if(n >= nCount)
					{
						nIndex = 0;
						this.m_nSoftKeyMoreCount = 0;
					}
					else
					{
						nIndex = n;
					}
				}
				else
				{
					nIndex = 0;
				}

				// nIndex % 6 picks the slot, so the page's first key always lands on F1. A null
				// entry still advances the index and leaves its slot as it was.
				while(nIndex < nCount)
				{
					SoftKey oSoftKey = (SoftKey)oSoftKeyGroup._softKeyGroup[nIndex];

					if(oSoftKey != null)
					{
						string strDesc = string.Empty;

						strDesc = SoftKeyDescrtptionList.getSoftKeyDesc(oSoftKey._id);

						Logger.Debug("UI","SoftKey [" + oSoftKey._id + "] Desc[" + strDesc + "]");

						// The SoftKeyButton is built before the name is shortened, so the full
						// name is what a later click sends to the server.
						SoftKeyButton oSoftKeyButton = new SoftKeyButton(oSoftKey._id, oSoftKey._name, oSoftKeyGroup._groupId, callId,strDesc);

						// Captions are cut to 11 characters. Assigning the result back also stores
						// the shortened name in the group's SoftKey, which any later redraw of the
						// same group reads.
						if(oSoftKey._name.Length > 11)
						{
							oSoftKey._name = oSoftKey._name.Remove(11, oSoftKey._name.Length-11);
						}

						if(nIndex % 6 == 0)
						{
							m_btnF1.Text = oSoftKey._name + "(F1)";
							m_btnF1.Tag = oSoftKeyButton;
							m_btnF1.Enabled = true;
							m_btnF1.Visible = true;

							m_oToolTip.SetToolTip(m_btnF1, oSoftKeyButton._desc);
						}
						else if(nIndex % 6 == 1)
						{
							m_btnF2.Text = oSoftKey._name + "(F2)";
							m_btnF2.Tag = oSoftKeyButton;
							m_btnF2.Enabled = true;
							m_btnF2.Visible = true;

							m_oToolTip.SetToolTip(m_btnF2, oSoftKeyButton._desc);
						}
						else if(nIndex % 6 == 2)
						{
							m_btnF3.Text = oSoftKey._name + "(F3)";
							m_btnF3.Tag = oSoftKeyButton;
							m_btnF3.Enabled = true;
							m_btnF3.Visible = true;

							m_oToolTip.SetToolTip(m_btnF3, oSoftKeyButton._desc);
						}
						else if(nIndex % 6 == 3)
						{
							m_btnF4.Text = oSoftKey._name + "(F4)";
							m_btnF4.Tag = oSoftKeyButton;
							m_btnF4.Enabled = true;
							m_btnF4.Visible = true;

							m_oToolTip.SetToolTip(m_btnF4, oSoftKeyButton._desc);
						}
						else if(nIndex % 6 == 4)
						{
							m_btnF5.Text = oSoftKey._name + "(F5)";
							m_btnF5.Tag = oSoftKeyButton;
							m_btnF5.Enabled = true;
							m_btnF5.Visible = true;

							m_oToolTip.SetToolTip(m_btnF5, oSoftKeyButton._desc);
						}
						else if(nIndex % 6 == 5)
						{
							m_btnF6.Text = oSoftKey._name + "(F6)";
							m_btnF6.Tag = oSoftKeyButton;
							m_btnF6.Enabled = true;
							m_btnF6.Visible = true;

							m_oToolTip.SetToolTip(m_btnF6, oSoftKeyButton._desc);

							// Breaking after F6 caps a page at six keys and leaves nIndex on the
							// last key drawn.
							break;
						}
					}

					nIndex++;
				}

				Logger.Debug("UI","SoftKey [More] Desc[More]");

				// The paging button carries id 0 and the name "More". It has no soft-key meaning
				// of its own; m_btnFx_Click recognises it by caption alone.
				SoftKeyButton oMoreBtn = new SoftKeyButton(0, "More", oSoftKeyGroup._groupId,callId,"More");

				// m_btnFx_Click compares against this exact caption to detect paging, so the two
				// strings must stay identical.
				m_btnF7.Text = ">>(F7)";
				m_btnF7.Tag = oMoreBtn;
				m_btnF7.Enabled = true;
				m_btnF7.Visible = true;

				m_oToolTip.SetToolTip(m_btnF7, oMoreBtn._desc);
			}
			else
			{
				// The delegate and the argument array rebuild the same call for the UI thread. The
				// array order must match the parameter order callId, oSoftKeyGroup.
				m_evtDrawSoftKey e = new m_evtDrawSoftKey(DrawSoftKeyMoreThenButton);
				object[] args = new object[2];

				args[0] = callId;
				args[1] = oSoftKeyGroup;

				this.BeginInvoke(e, args);
			}
		}

		/// <summary>
		/// Lays the keys out by position only: index 0 goes to F1 up to index 6 on F7, with no
		/// paging. Keys at index 7 or higher are walked but never shown, and m_nSoftKeyMoreCount is
		/// neither read nor changed.
		/// </summary>
		private void DrawSoftKeyLessThenButton(int callId, CallData.SoftKeyGroup oSoftKeyGroup)
		{
			if(this.InvokeRequired == false)
			{
				int nIndex = 0,nCount = oSoftKeyGroup._softKeyGroup.Count;

				while(nIndex < nCount)
				{
					SoftKey oSoftKey = (SoftKey)oSoftKeyGroup._softKeyGroup[nIndex];

					if(oSoftKey != null)
					{
						string strDesc = string.Empty;

						strDesc = SoftKeyDescrtptionList.getSoftKeyDesc(oSoftKey._id);

						Logger.Debug("UI","SoftKey [" + oSoftKey._id + "] Desc[" + strDesc + "]");

						SoftKeyButton oSoftKeyButton = new SoftKeyButton(oSoftKey._id, oSoftKey._name, oSoftKeyGroup._groupId, callId,strDesc);

						// The caption truncation here mirrors the paged variant, including writing
						// the shortened name back into the group.
						if(oSoftKey._name.Length > 11)
						{
							oSoftKey._name = oSoftKey._name.Remove(11, oSoftKey._name.Length-11);
						}

						if(nIndex == 0)
						{
							m_btnF1.Text = oSoftKey._name + "(F1)";
							m_btnF1.Tag = oSoftKeyButton;
							m_btnF1.Enabled = true;
							m_btnF1.Visible = true;

							m_oToolTip.SetToolTip(m_btnF1, oSoftKeyButton._desc);
						}
						else if(nIndex == 1)
						{
							m_btnF2.Text = oSoftKey._name + "(F2)";
							m_btnF2.Tag = oSoftKeyButton;
							m_btnF2.Enabled = true;
							m_btnF2.Visible = true;

							m_oToolTip.SetToolTip(m_btnF2, oSoftKeyButton._desc);
						}
						else if(nIndex == 2)
						{
							m_btnF3.Text = oSoftKey._name + "(F3)";
							m_btnF3.Tag = oSoftKeyButton;
							m_btnF3.Enabled = true;
							m_btnF3.Visible = true;

							m_oToolTip.SetToolTip(m_btnF3, oSoftKeyButton._desc);
						}
						else if(nIndex == 3)
						{
							m_btnF4.Text = oSoftKey._name + "(F4)";
							m_btnF4.Tag = oSoftKeyButton;
							m_btnF4.Enabled = true;
							m_btnF4.Visible = true;

							m_oToolTip.SetToolTip(m_btnF4, oSoftKeyButton._desc);
						}
						else if(nIndex == 4)
						{
							m_btnF5.Text = oSoftKey._name + "(F5)";
							m_btnF5.Tag = oSoftKeyButton;
							m_btnF5.Enabled = true;
							m_btnF5.Visible = true;

							m_oToolTip.SetToolTip(m_btnF5, oSoftKeyButton._desc);
						}
						else if(nIndex == 5)
						{
							m_btnF6.Text = oSoftKey._name + "(F6)";
							m_btnF6.Tag = oSoftKeyButton;
							m_btnF6.Enabled = true;
							m_btnF6.Visible = true;

							m_oToolTip.SetToolTip(m_btnF6, oSoftKeyButton._desc);
						}
						else if(nIndex == 6)
						{
							m_btnF7.Text = oSoftKey._name + "(F7)";
							m_btnF7.Tag = oSoftKeyButton;
							m_btnF7.Enabled = true;
							m_btnF7.Visible = true;

							m_oToolTip.SetToolTip(m_btnF7, oSoftKeyButton._desc);
						}
					}

					nIndex++;
				}
			}
			else
			{
				m_evtDrawSoftKey e = new m_evtDrawSoftKey(DrawSoftKeyLessThenButton);
				object[] args = new object[2];

				args[0] = callId;
				args[1] = oSoftKeyGroup;

				this.BeginInvoke(e, args);
			}
		}

		/// <summary>
		/// m_lblNotify.Tag doubles as a tick counter for the notification banner. A null Tag is
		/// first treated as 0.
		/// </summary>
		private void m_timerClock_Tick(object sender, System.EventArgs e)
		{
			if(m_pbxNotification.Visible == true)
			{
				if(m_lblNotify.Tag == null)
				{
					m_lblNotify.Tag = 0;
				}

				int nTimer = (int)m_lblNotify.Tag;

				// The counter goes 0, 1 … 11 across ticks, and the tick that reads 11 hides the
				// banner. The banner therefore stays up for twelve ticks after the counter is
				// reset.
				if(nTimer > 10)
				{
					m_lblNotify.Text = "";
					m_lblNotify.Tag = 0;
					m_pbxNotification.Visible = false;

					Logger.Info("UI","==== Hide Display Text...");
				}
				else
				{
					nTimer++;
					m_lblNotify.Tag = nTimer;

					Logger.Info("UI","==== Display Text Show....");
				}
			}

			// A DateTime in m_lbCallTime.Tag marks the start of a call, and the label then shows
			// the elapsed time. For example, 1 h 2 min 3.456 s formats as "01:02:03.4560000" and
			// the first eight characters give "01:02:03". A span of a day or more begins with "d."
			// and would not fit this cut.
			if(m_lbCallTime.Tag != null)
			{
				DateTime time = (DateTime)m_lbCallTime.Tag;
				TimeSpan span = DateTime.Now - time;

				m_lbCallTime.Text = span.ToString().Substring(0,8);
			}
			else
			{
				// With no call running, the label shows wall-clock time in a 12-hour form with an
				// AM/PM prefix. Hour 13 shows "PM 01", hour 12 shows "PM 00" and hour 0 shows "AM
				// 00".
				DateTime now = DateTime.Now;

				if(now.Hour > 11)
				{
					m_lbCallTime.Text = "PM " + string.Format("{0:00}",now.Hour-12) + ":" + string.Format("{0:00}",now.Minute) + ":" + string.Format("{0:00}",now.Second);
				}
				else
				{
					m_lbCallTime.Text = "AM " + string.Format("{0:00}",now.Hour) + ":" + string.Format("{0:00}",now.Minute) + ":" + string.Format("{0:00}",now.Second);
				}
			}
		}

		/// <summary>
		/// Selecting a node starts the soft-key pages over and resolves the form's terminal and its
		/// selected address. With no calls, the tree is cleared and group 1 is shown under call id
		/// 0; otherwise the node's call becomes the selected call.
		/// </summary>
		private void m_tvCallList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.m_nSoftKeyMoreCount = 0;

			Terminal _Terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);

			if(_Terminal == null)
			{
				Logger.Info("UI","Terminal 정보 없음!");

				return;
			}

			Address _Address = _Terminal.getAddressByAddress(_Terminal._selectedAddress);

			if(_Address == null)
			{
				Logger.Info("UI","Address [" + _Terminal._selectedAddress + "] 정보 없음!");

				return;
			}

			if(_Address.getCallCount() == 0)
			{
				if(this.m_tvCallList.Nodes.Count > 0)
				{
					this.ClearCallList();
				}

				DisplaySoftKeyGroup(0,1);

				return;
			}

			try
			{
				MWControls.MWTreeView tv = (sender as MWControls.MWTreeView);

				// The selected node's Tag must be a Call. A null node or a different Tag throws,
				// and the catch below only logs the message.
				Call selectedCall = (Call)tv.SelectedNode.Tag;

				// The call is marked selected on the address before the address and the terminal
				// are written back to the managers, so the stored copies carry the selection.
				_Address.selectCall(selectedCall._callId);

				_Terminal.updateAddress(_Address);

				TerminalManager.updateTerminal(_Terminal);

					DisplaySoftKeyGroup(selectedCall._callId,selectedCall._softKeyGroup);
			}
			catch(Exception ex)
			{
				Logger.Error("UI",ex.Message);
			}
		}

		/// <summary>
		/// Dragging a call node first selects it and then offers an ArrayList with one
		/// CallNodeDragDropData holding the call id, with the Copy effect. Nodes whose Tag is not a
		/// Call start no drag.
		/// </summary>
		private void m_tvCallList_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			TreeNode node = e.Item as TreeNode;
	 
			if(null != node && !node.IsSelected)
			{

				this.m_tvCallList.SelectNode(node, true);
			}
	 
			if(null != node)
			{
				ArrayList list = new System.Collections.ArrayList();
				Call call = null;
				CallNodeDragDropData callInfo = null;
	 
				if(node != null)
				{
					call = node.Tag as Call;

					if(call != null)
					{
						callInfo = new CallNodeDragDropData(call._callId);

						list.Add(callInfo);
					}
				}
	 
				if(list.Count > 0)
				{
					// DoDragDrop does not return until the drop finishes or is cancelled.
					this.DoDragDrop(list, DragDropEffects.Copy);
				}
			}
		}

		/// <summary>
		/// This click handler serves the function buttons and is also invoked directly by
		/// CallDisconnect. Nothing happens while the form's terminal is missing or not running.
		/// </summary>
		private void m_btnFx_Click(object sender, System.EventArgs e)
		{
			Terminal _Terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);

			if(_Terminal == null)
			{
				Logger.Info("UI","==== Terminal[" + m_nTerminal + "] is not exist");

				return;
			}

			if(_Terminal._isRunning == false)
			{
				Logger.Info("UI","Terminal Not Running. Skip SofKey Button Event");

				return;
			}

			Button oSoftKeyBtn = (sender as Button);

			// The paging button, captioned ">>(F7)", shows the next page of the same group, so the
			// current group is forgotten first. Every other button sends its SoftKeyButton to the
			// server as a soft-key event.
			if(oSoftKeyBtn.Text == ">>(F7)")
			{
				SoftKeyButton oSoftKey = (SoftKeyButton)oSoftKeyBtn.Tag;

				m_nSoftKeyMoreCount++;
				m_oCurrentSoftKeyGroup = null;

				// The same call and group are requested again, and DrawSoftKeyMoreThenButton then
				// picks the next page from the advanced counter, wrapping to the first page past
				// the end.
				DisplaySoftKeyGroup(oSoftKey._callId,oSoftKey._groupId);
			}
			else
			{
				SoftKeyButton oSoftKey = (SoftKeyButton)oSoftKeyBtn.Tag;
				// A button that was never filled has no SoftKeyButton in its Tag, and pressing it
				// does nothing.
				if (oSoftKey == null)
					return;

				// The request carries the call id, the terminal id, the key id, name and group,
				// and the terminal id once more as a uint.
				SSCPCMProvider.SeldalioReqSoftKeyEvent
					(
					oSoftKey._callId,
					m_nTerminal,
					oSoftKey._id,
					oSoftKey._name,
					oSoftKey._groupId,
					(uint)m_nTerminal);
			}
		}

		/// <summary>
		/// Refreshes the tooltip from the button's SoftKeyButton when the pointer enters one of
		/// F1–F7. A disabled button gets an empty tooltip, and a button with no Tag keeps whatever
		/// it had.
		/// </summary>
		private void m_btnFX_MouseEnter(object sender, System.EventArgs e)
		{
			if( (sender == m_btnF1) ||
				(sender == m_btnF2) ||
				(sender == m_btnF3) ||
				(sender == m_btnF4) ||
				(sender == m_btnF5) ||
				(sender == m_btnF6) ||
				(sender == m_btnF7) )
			{
				Button btn = (sender as Button);

				if(btn.Enabled == false)
				{
					m_oToolTip.SetToolTip(btn, "");

					return;
				}

				SoftKeyButton oSoftKey = (SoftKeyButton)btn.Tag;

				if(oSoftKey == null)
				{
					return;
				}

				m_oToolTip.SetToolTip(btn, oSoftKey._desc);
			}
		}

		/// <summary>
		/// Same tooltip refresh as on mouse enter, repeated on every move over F1–F7. The direct
		/// cast throws if a Tag holds something other than a SoftKeyButton.
		/// </summary>
		private void m_btnFX_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( (sender == m_btnF1) ||
				(sender == m_btnF2) ||
				(sender == m_btnF3) ||
				(sender == m_btnF4) ||
				(sender == m_btnF5) ||
				(sender == m_btnF6) ||
				(sender == m_btnF7) )
			{
				Button btn = (sender as Button);

				if(btn.Enabled == false)
				{
					m_oToolTip.SetToolTip(btn, "");

					return;
				}

				SoftKeyButton oSoftKey = (SoftKeyButton)btn.Tag;

				if(oSoftKey == null)
				{
					return;
				}

				m_oToolTip.SetToolTip(btn, oSoftKey._desc);
			}
		}

		/// <summary>
		/// Ends the first call of the selected address by pressing, in code, the function button
		/// chosen by that call's state. Whatever SoftKeyButton sits in that button's Tag at that
		/// moment is what gets sent.
		/// </summary>
		public void CallDisconnect()
		{
			if(this.InvokeRequired == false)
			{
				Terminal _Terminal = TerminalManager.getTerminalByTerminalId(this.m_nTerminal);

				if(_Terminal == null)
				{
					Logger.Info("UI","Terminal 정보 없음!");

					return;
				}

				Address oSelectAddr = _Terminal.getAddressByAddress(_Terminal._selectedAddress);

				if(oSelectAddr == null)
				{
					Logger.Info("UI","Address[" + _Terminal._selectedAddress + "] 정보 없음!");

					return;
				}

				if(oSelectAddr.getCallCount() == 0)
				{
					Logger.Info("UI","Address[" + _Terminal._selectedAddress + "] Call 없음!");

					return;
				}

				Call oCall = oSelectAddr.getCallByIndex(0);

				string strState = this.GetCallStateImage(oCall._callState).ToString();
				string strDesc = this.GetCallStateName(oCall._callState);
				string strName = this.GetCallerName(oCall);

				// OffHook presses F4; Proceed, RingBack and Ringing press F1; Connected presses
				// F2. Any other state sends nothing.
				if(oCall._callState == CallState.OffHookState)
				{
					this.m_btnFx_Click(this.m_btnF4,new EventArgs());
				}
				else if(oCall._callState == CallState.ProceedState)
				{
					this.m_btnFx_Click(this.m_btnF1,new EventArgs());
				}
				else if(oCall._callState == CallState.RingBackState)
				{
					this.m_btnFx_Click(this.m_btnF1,new EventArgs());
				}
				else if(oCall._callState == CallState.RingingState)
				{
					this.m_btnFx_Click(this.m_btnF1,new EventArgs());
				}
				else if(oCall._callState == CallState.ConnectedState)
				{
					this.m_btnFx_Click(this.m_btnF2,new EventArgs());
				}
			}
			else
			{
				// Calls from another thread are re-posted to the UI thread, and the method returns
				// at once.
				m_evtDisconnect evt = new m_evtDisconnect(CallDisconnect);

				this.BeginInvoke(evt);
			}
		}

		/// <summary>
		/// The address label's text is the originating address of the dial, and the typed number is
		/// the destination. An empty label stops the request after a log line.
		/// </summary>
		private void m_btnDial_Click(object sender, System.EventArgs e)
		{
			if(this.m_lblAddress.Text == string.Empty)
			{
				Logger.Info("UI","선택한 어드레스가 없습니다.");

				return;
			}

			SSCPCMProvider.SeldalioReqDial(m_nTerminal,m_lblAddress.Text,m_tbNumber.Text,0);
		}

		/// <summary>
		/// The button toggles the history list. Each time it opens, the list is refilled from
		/// DialLogInfo.DialList, so it shows the latest history.
		/// </summary>
		private void m_btnDialList_Click(object sender, System.EventArgs e)
		{
			if(this.m_lbDialList.Visible == false)
			{
				Point pt = new Point();

				// This places the list's left edge one list-width to the left of the button,
				// shifted 15 pixels right, so the list overlaps the button's left part.
				pt.X = this.m_btnDialList.Location.X - this.m_lbDialList.Width + 15;
				pt.Y = this.m_lbDialList.Location.Y + 1;

				m_lbDialList.Location = pt;
				m_lbDialList.Items.Clear();

				ArrayList list = DialLogInfo.DialList;

				for(int i = 0; i < list.Count; i++)
				{
					string strNumber = (string)DialLogInfo.DialList[i];

					m_lbDialList.Items.Add(strNumber);
				}

				m_lbDialList.Visible = true;
			}
			else
			{
				m_lbDialList.Visible = false;
			}
		}

		/// <summary>
		/// Picking an entry copies it into the number box and closes the list. Nothing is dialed
		/// until the dial button is pressed.
		/// </summary>
		private void m_lbDialList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string strNumber = (string)m_lbDialList.SelectedItem;

			m_tbNumber.Text = strNumber;
			this.m_lbDialList.Visible = false;
		}

		/// <summary>
		/// ContextMenuStrip.Show takes this point relative to the button: X follows the mouse and Y
		/// sits just above the button's lower edge.
		/// </summary>
		private void m_btnSelectTerminanl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pt = new Point();

			pt.X = e.X;
			pt.Y = m_btnSelectTerminanl.Location.Y + m_btnSelectTerminanl.Height - 10;

			this.m_cmsTerminal.Show(this.m_btnSelectTerminanl,pt);
		}

		/// <summary>
		/// The address menu is placed the same way as the terminal menu.
		/// </summary>
		private void m_btnSelectAddress_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pt = new Point();

			pt.X = e.X;
			pt.Y = this.m_btnSelectAddress.Location.Y + this.m_btnSelectAddress.Height - 10;

			this.m_cmsAddress.Show(this.m_btnSelectAddress,pt);
		}

        /// <summary>
        /// Rebuilds the Call submenu with one entry per address of the first selected search row's
        /// user. Each entry's text is the number SearchCallMenu_Click dials.
        /// </summary>
        private void m_cmPublicSearch_Popup(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                m_cmiPublicSearchCall.MenuItems.Clear();
                UserInfo oUser = (UserInfo)m_oTableModelSearch.Selections.SelectedItems[0].Tag;
                MenuItem CallMenu = null;

                for (int i = 0; i < oUser.AddressList.Count; i++)
                {
                    AddressInfo oAddr = (AddressInfo)oUser.AddressList[i];
                    CallMenu = new MenuItem(oAddr.Address, new EventHandler(SearchCallMenu_Click));
                    m_cmiPublicSearchCall.MenuItems.Add(CallMenu);
                }
            }
        }

        /// <summary>
        /// Dials the clicked menu entry's text from the default terminal and its default phone
        /// number. Nothing happens when no terminal is configured.
        /// </summary>
        private void SearchCallMenu_Click(object sender, EventArgs e)
        {
            if (m_oAttendantConsoleInfoManager.HasTerminal)
            {
                int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                string strPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

                string strItemName = ((MenuItem)sender).Text;

                SSCPCMProvider.SeldalioReqDial(nTerminalId, strPhoneNumber, strItemName, 0);

            }
        }

        /// <summary>
        /// The sender's Tag names the target private group. Each selected search user is checked
        /// against that group's child nodes by UserId before a copy request is sent.
        /// </summary>
        private void FromPublicSearchToPrivate_Click(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                UserInfo oTargetUserInfo = null;

                foreach (Row oRow in m_oTableModelSearch.Selections.SelectedItems)
                {
                    oTargetUserInfo = (UserInfo)oRow.Tag;

                    NodeInfo oPrivateListGroupInfo = ((DataMenuItem)sender).Tag as NodeInfo;

                    if (oPrivateListGroupInfo == null)
                        break;

                    TreeNode oGroupNode = m_oIntraListManager.GetPrivateGroupNode(oPrivateListGroupInfo.GroupId);

                    UserInfo oFindUserInfo = null;

                    for (int i = 0; i < oGroupNode.Nodes.Count; i++)
                    {
                        oFindUserInfo = oGroupNode.Nodes[i].Tag as UserInfo;

                        if (oFindUserInfo == null)
                            continue;

                        if (oFindUserInfo.UserId.CompareTo(oTargetUserInfo.UserId) == 0)
                        {
                            // A duplicate returns from the whole method rather than skipping one
                            // row, so rows after it in the selection are not sent either.
                            return;
                        }
                    }

                    // The request names the source list and parent group, the target private
                    // group, the console user's id and the copied user's id.
                    SSCPPSProvider.SeldalioReqFromPublicAddressToPrivateAddress(ListTypes.IntraPublic, ListTypes.IntraPrivate, oTargetUserInfo.ParentGroupId, oPrivateListGroupInfo.GroupId, m_oAttendantConsoleInfoManager.UserId, oTargetUserInfo.UserId, 0);
                }
            }
        }

        /// <summary>
        /// Dials the first selected user's mobile number, prefixed with the external prefix when
        /// the prefix is turned on. For example, prefix "9" and number "5551234" dial "95551234".
        /// </summary>
        private void m_cmiPublicSearchCallToMobile_Click(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length != 0)
                {
                    UserInfo oUser = (UserInfo)m_oTableModelSearch.Selections.SelectedItems[0].Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string strPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

                    string strItemName = m_oAttendantConsoleInfoManager.ExternalPrefix + oUser.MobilePhoneNumber;

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, strPhoneNumber, strItemName, 0);
                }
                else if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length == 0)
                {
                    MessageBox.Show("External prefix number is not configured. Please configure the external prefix number", "External Prefix",MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    FormConfiguration Configuration = new FormConfiguration(m_oAttendantConsoleInfoManager);

                    Configuration.SelectTab(ConfigTabTypes.Call);

                    DialogResult Result = Configuration.ShowDialog(this);

                    if (Result == DialogResult.Yes)
                    {
                        Application.Exit();
                        return;
                    }
                }
                else
                {
                    UserInfo oUser = (UserInfo)m_oTableModelSearch.Selections.SelectedItems[0].Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string strPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

                    string strItemName = oUser.MobilePhoneNumber;

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, strPhoneNumber, strItemName, 0);
                }
            }
        }

        /// <summary>
        /// Works like the mobile variant, but uses the home phone number.
        /// </summary>
        private void m_cmiPublicSearchCallToHome_Click(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length != 0)
                {
                    UserInfo oUser = (UserInfo)m_oTableModelSearch.Selections.SelectedItems[0].Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string strPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

                    string strItemName = m_oAttendantConsoleInfoManager.ExternalPrefix + oUser.HomePhoneNumber;

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, strPhoneNumber, strItemName, 0);
                }
                else if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length == 0)
                {
                    MessageBox.Show("External prefix number is not configured. Please configure the external prefix number", "External Prefix", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    FormConfiguration Configuration = new FormConfiguration(m_oAttendantConsoleInfoManager);

                    Configuration.SelectTab(ConfigTabTypes.Call);

                    DialogResult Result = Configuration.ShowDialog(this);

                    if (Result == DialogResult.Yes)
                    {
                        Application.Exit();
                        return;
                    }
                }
                else
                {
                    UserInfo oUser = (UserInfo)m_oTableModelSearch.Selections.SelectedItems[0].Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string strPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

                    string strItemName = oUser.HomePhoneNumber;

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, strPhoneNumber, strItemName, 0);
                }
            }
        }

        /// <summary>
        /// Joins the non-empty e-mail addresses of all selected users with ";" and opens a mailto
        /// link through the shell. Users with addresses A, none and B give "mailto:A;B".
        /// </summary>
        private void m_cmiPublicSearchSendMail_Click(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                StringBuilder oStrEmail = new StringBuilder();

                UserInfo oUser = null;

                foreach (Row oRow in m_oTableModelSearch.Selections.SelectedItems)
                {
                    oUser = (UserInfo)oRow.Tag;
                    if (oUser.EmailAddress.Length > 0)
                    {
                        // The separator is added only when something is already in the builder, so
                        // no leading or doubled ";" appears when users without an address are
                        // skipped.
                        if (oStrEmail.Length != 0)
                        {
                            oStrEmail.Append(";");
                        }

                        oStrEmail.Append(oUser.EmailAddress);
                    }
                }

                // When no selected user has an address, a bare "mailto:" is still launched.
                Process.Start("mailto:" + oStrEmail.ToString());
            }
        }

        /// <summary>
        /// Identical to FromPublicSearchToPrivate_Click, including the whole-method return on the
        /// first duplicate found.
        /// </summary>
        private void FromPublicSearchUserToPrivate_Click(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                UserInfo oTargetUserInfo = null;

                foreach (Row oRow in m_oTableModelSearch.Selections.SelectedItems)
                {
                    oTargetUserInfo = (UserInfo)oRow.Tag;

                    NodeInfo oPrivateListGroupInfo = ((DataMenuItem)sender).Tag as NodeInfo;

                    if (oPrivateListGroupInfo == null)
                        break;

                    TreeNode oGroupNode = m_oIntraListManager.GetPrivateGroupNode(oPrivateListGroupInfo.GroupId);

                    UserInfo oFindUserInfo = null;

                    for (int i = 0; i < oGroupNode.Nodes.Count; i++)
                    {
                        oFindUserInfo = oGroupNode.Nodes[i].Tag as UserInfo;

                        if (oFindUserInfo == null)
                            continue;

                        if (oFindUserInfo.UserId.CompareTo(oTargetUserInfo.UserId) == 0)
                        {
                            return;
                        }
                    }

                    SSCPPSProvider.SeldalioReqFromPublicAddressToPrivateAddress(ListTypes.IntraPublic, ListTypes.IntraPrivate, oTargetUserInfo.ParentGroupId, oPrivateListGroupInfo.GroupId, m_oAttendantConsoleInfoManager.UserId, oTargetUserInfo.UserId, 0);
                }
            }
        }

        /// <summary>
        /// Opens a modal profile dialog for the first selected user only, passing that user's id
        /// and group id.
        /// </summary>
        private void m_cmiPublicSearchProfile_Click(object sender, EventArgs e)
        {
            if (m_oTableModelSearch.Selections.SelectedItems.Length > 0)
            {
                UserInfo oUser = (UserInfo)m_oTableModelSearch.Selections.SelectedItems[0].Tag;

                UserProfileFrm frm = new UserProfileFrm(oUser.UserId, oUser.GroupId, false);
                frm.ShowDialog(this);
            }
        }
	}
}
