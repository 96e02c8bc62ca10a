/*
 * Handles mouse, drag-and-drop, keyboard, timer and pane-visibility events for the console's
 * search, park-group and favorite tables. A left double-click on a search row redirects the first
 * connected call on the current terminal's selected address to the user's first address. If no
 * terminal, address or connected call is found, it dials that address from the default terminal
 * instead. Dropping a dragged call on a park-group row parks it in that group, and dropping it on
 * a favorite row redirects it to the favorite's address. Favorite edits go through
 * m_oFavoriteListManager and are then saved locally, and the show/hide methods persist their flag
 * through m_oAttendantConsoleInfoManager.
 */
namespace SmartAttendantConsole
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	using SmartAttendantConsole.Data;
	using SmartAttendantConsole.CallData;
	using SmartAttendantConsole.SELDALIO;

	/// <summary>
	/// FormMain에 대한 요약 설명입니다.
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Two independent branches: a left double-click acts on the selected user, and a right
		/// click only prepares the context menu. Both read the first selected row's Tag as UserInfo
		/// and stop with a warning if there is no selection or the Tag is not a UserInfo.
		/// </summary>
		private void m_oTableSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicks greater than 1 is how a double-click shows up in MouseDown, so a single left
			// click does nothing here.
			if(e.Clicks > 1 && e.Button == MouseButtons.Left)
			{
				//1. Target User Info Finding

				UserInfo oTargetUserInfo = null;
				// Only the first selected item counts, even when several rows are selected.
				if(m_oTableModelSearch.Selections.SelectedItems.Length> 0)
				{
					oTargetUserInfo = m_oTableModelSearch.Selections.SelectedItems[0].Tag as UserInfo;
				}
				else
				{
					Logger.Warn("UI","Search Table Selection Item is none");
					return;
				}

				if(oTargetUserInfo == null)
				{
					Logger.Warn("UI","Search Table Selection Item UserInfo is null");
					return;
				}


				//2. Terminall Finding!

				Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminal);
				// Every failure from here on falls back to the same default dial: from
				// DefaultTerminalId and DefaultPhoneNumber to the target's first address. It is
				// skipped when there is no terminal or the user has no address.
				if(terminal == null)
				{
					Logger.Warn("UI","Terminal 정보 없음!");

					//2.1 Default Call Dial
					if(m_oAttendantConsoleInfoManager.HasTerminal && oTargetUserInfo.AddressList.Count > 0)
					{
						int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
						string szTerminalAddr = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

						// The Count > 0 test in the condition above is what makes index 0 valid;
						// the list holds AddressInfo objects, so the cast is direct.
						AddressInfo oAddressInfo = (AddressInfo)oTargetUserInfo.AddressList[0];
						string szTargetAddress = oAddressInfo.Address;

						SSCPCMProvider.SeldalioReqDial(nTerminalId,szTerminalAddr,szTargetAddress,0);
					}
					
					return;
				}


				//2. Address Finding

				Address address = terminal.getAddressByAddress(terminal._selectedAddress);
				// The address looked up is the terminal's _selectedAddress, so the transfer acts
				// on whichever line is currently selected on that terminal.
				if(address == null)
				{
					Logger.Warn("UI","Address[" + terminal._selectedAddress + "] 정보 없음!");

					//2.1 Default Call Dial
					if(m_oAttendantConsoleInfoManager.HasTerminal && oTargetUserInfo.AddressList.Count > 0)
					{
						int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
						string szTerminalAddr = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

						AddressInfo oAddressInfo = (AddressInfo)oTargetUserInfo.AddressList[0];
						string szTargetAddress = oAddressInfo.Address;

						SSCPCMProvider.SeldalioReqDial(nTerminalId,szTerminalAddr,szTargetAddress,0);
					}

					return;
				}
				
				//3. Call Transfer


				int nCallId = -1;
				// With no calls at all on the address there is nothing to transfer, so the
				// attendant dials the target instead.
				if(address.getCallCount() == 0)
				{
					Logger.Warn("UI","Address[" + terminal._selectedAddress + "] Call 없음!");

					//3.1 Default Call Dial
					if(m_oAttendantConsoleInfoManager.HasTerminal && oTargetUserInfo.AddressList.Count > 0)
					{
						int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
						string szTerminalAddr = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

						AddressInfo oAddressInfo = (AddressInfo)oTargetUserInfo.AddressList[0];
						string szTargetAddress = oAddressInfo.Address;

						SSCPCMProvider.SeldalioReqDial(nTerminalId,szTerminalAddr,szTargetAddress,0);
					}
					
					return;
				}

				//5.1.1 Find Call List
				for(int i = 0; i < address.getCallCount(); i++)
				{
					Call call = address.getCallByIndex(i);

					// Takes the first call, in list order, that is connected or connected in a
					// conference; any later connected calls are ignored because of the break.
					if(call._callState == CallState.ConnectedState ||
						call._callState == CallState.ConnectedWithConferenceState)
					{
						nCallId = call._callId;
						break;
					}
				}

				//5.1.2 Check Call
				if(nCallId == -1)
				{
					// nCallId is still -1 only when the loop found no connected call, for example
					// when every call is ringing or held.
					Logger.Warn("UI","Talk Call is not exist at Address[" + terminal._selectedAddress + "]");
					//4.1 Default Call Dial
					if(m_oAttendantConsoleInfoManager.HasTerminal && oTargetUserInfo.AddressList.Count > 0)
					{
						int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
						string szTerminalAddr = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

						AddressInfo oAddressInfo = (AddressInfo)oTargetUserInfo.AddressList[0];
						string szTargetAddress = oAddressInfo.Address;

						SSCPCMProvider.SeldalioReqDial(nTerminalId,szTerminalAddr,szTargetAddress,0);
					}

					return;
				}

				//5.2 Transfer

				if(oTargetUserInfo.AddressList.Count > 0)
				{
					// If the user has no address the transfer is silently skipped, with no log and
					// no fallback dial.
					AddressInfo oAddressInfo = (AddressInfo)oTargetUserInfo.AddressList[0];
					
					// Redirects the connected call found above to the target's first address; the
					// other arguments are passed as fixed values.
					SSCPCMProvider.SeldalioReqAction(	ActionDescript.RedirectAct,
													nCallId,
													"",
													oAddressInfo.Address,
													"0",
													-1,
													0,
													0	);				
				}
			}
			// This is not an else branch, but a left double-click never reaches it because the
			// button test excludes the left button.
			if(e.Button == MouseButtons.Right)
			{
				UserInfo oTargetUserInfo = null;
				if(m_oTableModelSearch.Selections.SelectedItems.Length> 0)
				{
					oTargetUserInfo = m_oTableModelSearch.Selections.SelectedItems[0].Tag as UserInfo;
				}
				else
				{
					Logger.Warn("UI","Search Table Selection Item is none");
					return;
				}

				if(oTargetUserInfo == null)
				{
					Logger.Warn("UI","Search Table Selection Item UserInfo is null");
					return;
				}

				// The context menu is attached again on every right click, so the enabled states
				// set below apply to the menu about to open.
				m_oTableSearch.ContextMenu = m_cmPublicSearch;
				// Calling the mobile number needs both a non-empty number and a configured
				// terminal; the home, call and conference items follow the same pattern.
				if(oTargetUserInfo.MobilePhoneNumber.Length == 0 || m_oAttendantConsoleInfoManager.HasTerminal == false)
				{
					m_cmiPublicSearchCallToMobile.Enabled = false;
				}
				else
				{
					m_cmiPublicSearchCallToMobile.Enabled = true;
				}

				if(oTargetUserInfo.HomePhoneNumber.Length == 0 || m_oAttendantConsoleInfoManager.HasTerminal == false)
				{
					m_cmiPublicSearchCallToHome.Enabled = false;
				}
				else
				{
					m_cmiPublicSearchCallToHome.Enabled = true;
				}

				// Sending mail depends only on an e-mail address, not on a terminal.
				if(oTargetUserInfo.EmailAddress.Length == 0)
				{
					m_cmiPublicSearchSendMail.Enabled = false;
				}
				else
				{
					m_cmiPublicSearchSendMail.Enabled = true;
				}

				// Call and conference use the identical condition: at least one address and a
				// terminal.
				if(oTargetUserInfo.AddressList.Count == 0 || m_oAttendantConsoleInfoManager.HasTerminal == false)
				{
					m_cmiPublicSearchCall.Enabled = false;
					
				}
				else
				{
					m_cmiPublicSearchCall.Enabled = true;
				}

				if(oTargetUserInfo.AddressList.Count == 0 || m_oAttendantConsoleInfoManager.HasTerminal == false)
				{
					m_cmiPublicSearchConference.Enabled = false;
				}
				else
				{
					m_cmiPublicSearchConference.Enabled = true;
				}

				// View Profile is always disabled in this menu, whatever user is selected.
				m_cmiPublicSearchViewProfile.Enabled = false;
			}
		}

		
		/// <summary>
		/// Builds the hover tooltip for the search row under the mouse. A busy user with peer last
		/// name Lee, first name Min and address 2001 under ko-KR shows
		/// "Name[status]-LeeMin(2001)-talktime"; a non-busy user shows "Name[status]-firstaddress".
		/// </summary>
		private void m_oTableSearch_CellMouseEnter(object sender, XPTable.Events.CellMouseEventArgs e)
		{
			UserInfo userinfo = m_oTableModelSearch.Rows[e.Row].Tag as UserInfo;
			
			if(userinfo != null)
			{
				string szToolTipMsg = string.Empty;

				if(userinfo.DisplayStatus == UserStatus.CallBusy)
				{
					szToolTipMsg = userinfo.DisplayName + "[" + Constant.GetUserStatusText(userinfo.DisplayStatus) + "]";
					szToolTipMsg += "-";

					string szPeerName = string.Empty;
					// When all three peer fields are empty no peer part is added, so the text
					// reads "Name[status]-" followed directly by the talk time.
					if(userinfo.PeerLastName == string.Empty && userinfo.PeerFirstName == string.Empty && userinfo.PeerAddress == string.Empty)
					{
						szPeerName = "";
					}
					else if(userinfo.PeerLastName == string.Empty && userinfo.PeerFirstName == string.Empty)
					{
						szPeerName = userinfo.PeerAddress;
						szToolTipMsg += szPeerName;
						szToolTipMsg += "-";
					}
					else
					{
						// Korean culture puts the last name first; every other culture puts the
						// first name first. Both join the two names with no space.
						if(GlobalizationManager.GetCultureInfo().Name == "ko-KR")
						{
							szPeerName = userinfo.PeerLastName + userinfo.PeerFirstName + "(" + userinfo.PeerAddress + ")";
						}
						else
						{
							szPeerName = userinfo.PeerFirstName + userinfo.PeerLastName + "(" + userinfo.PeerAddress + ")";
						}
						szToolTipMsg += szPeerName;
						szToolTipMsg += "-";
					}
								
					szToolTipMsg += userinfo.CallTalkTime;
				}
				else
				{
					szToolTipMsg = userinfo.DisplayName + "[" + Constant.GetUserStatusText(userinfo.DisplayStatus) + "]";


					// The address suffix, with its dash, appears only when the user has at least
					// one address.
					if(userinfo.AddressList.Count > 0)
					{
						szToolTipMsg += "-";
						AddressInfo oAddressInfo = (AddressInfo)userinfo.AddressList[0];
						szToolTipMsg += oAddressInfo.Address;
					}
				}

				m_oToolTip.SetToolTip(m_oTableSearch, szToolTipMsg );
			}
			else
			{
				// Rows without a UserInfo clear the tooltip so the previous row's text does not
				// linger.
				m_oToolTip.SetToolTip(m_oTableSearch, "" );
			}
		}

		private void m_oTableSearch_CellDoubleClick(object sender, XPTable.Events.CellMouseEventArgs e)
		{
		
		}

		/// <summary>
		/// Records the clicked user as oDirectorySelectUserInfo and passes it to
		/// ChangeStatusTableRow to refresh that row in the search model.
		/// </summary>
		private void m_oTableSearch_CellMouseDown(object sender, XPTable.Events.CellMouseEventArgs e)
		{
			XPTable.Models.Row row = m_oTableModelSearch.Rows[e.Row];
			// Clearing the context menu on bad rows stops a menu set up for an earlier row from
			// opening here.
			if(row == null)
			{
				m_oTableSearch.ContextMenu = null;
				Logger.Warn("UI","Row is null at Search Row["+ e.Row + "]");
				return;
			}

			UserInfo userinfo = row.Tag as UserInfo;
			if(userinfo == null)
			{
				m_oTableSearch.ContextMenu = null;
				Logger.Warn("UI","UserInfo is null at Search Row["+ e.Row + "]");
				return;
			}
		
			oDirectorySelectUserInfo = null;
			oDirectorySelectUserInfo = userinfo;


			//테이블 변경
			ChangeStatusTableRow(userinfo,this.m_oTableModelSearch);
			
		}

		/// <summary>
		/// An empty new selection clears oDirectorySelectUserInfo. The row that was selected before
		/// also goes through ChangeStatusTableRow, so its display is refreshed after it loses
		/// selection.
		/// </summary>
		private void m_oTableSearch_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			if(e.NewSelectedIndicies.Length == 0)
			{
				oDirectorySelectUserInfo = null;
			}

			if(e.OldSelectedIndicies.Length> 0)
			{
 
					UserInfo temp = m_oTableModelSearch.Rows[e.OldSelectedIndicies[0]].Tag as UserInfo; 

					if(temp != null)
					{
						ChangeStatusTableRow(temp,this.m_oTableModelSearch);
					}
				
			}
		
		}




		private void m_oTableParkGroup_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Drag coordinates arrive in screen space and must be turned into client space before
			// RowIndexAt can map them to a row.
			Point p = new Point(e.X,e.Y);
			p = m_oTableParkGroup.PointToClient(p);
			int nIndex = m_oTableParkGroup.RowIndexAt(p);

			// RowIndexAt gives -1 when the drop point is not over a row, and then the drop is
			// ignored.
			if(nIndex != -1)
			{
				XPTable.Models.Row row = m_oTableModelParkGroup.Rows[nIndex];
				if(row == null)
				{
					return;
				}

				ParkGroupItem oItem = (ParkGroupItem)row.Tag;
				if(oItem == null)
				{
					return;
				}

				// The drag payload must be an ArrayList whose first element is a
				// CallNodeDragDropData; only that first call is parked.
				ArrayList items = (ArrayList)e.Data.GetData(typeof(ArrayList));
				CallNodeDragDropData data = (CallNodeDragDropData)items[0];
				// Parks the dragged call in the group stored on the target row.
				SSCPCMProvider.SeldalioReqAction(	ActionDescript.ParkAct,	
				data.CallId, "", "" ,"0", 0, oItem.GroupId, 0);	
			}
		}

		private void m_oTableParkGroup_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Always accepting Copy is what lets DragDrop fire on this table.
			e.Effect = DragDropEffects.Copy ;
		}

		/// <summary>
		/// Clears the park-call table and refills it with the rows cached on the clicked group. It
		/// then marks that group selected in m_oParkGroupListManager and shows its name in the
		/// label.
		/// </summary>
		private void m_oTableParkGroup_CellMouseDown(object sender, XPTable.Events.CellMouseEventArgs e)
		{
			// The list is cleared before the group checks, so clicking a row without a group still
			// leaves the park-call table empty.
			ClearParkCallList();

			ParkGroupItem oItem = m_oTableModelParkGroup.Rows[e.Row].Tag as ParkGroupItem;
			if(oItem == null)
			{
				Logger.Warn("UI","Park Group is not exist. Skip Request...");
				return;
			}

			ArrayList tempList = oItem.ParkCallRowList;
			if( tempList == null )
			{
				Logger.Warn("UI","Park Group Call is not exist. Skip Request...");
				return;
			}

			// The rows are ParkCallRowList's own XPTable Row objects, added to the park-call model
			// as they are.
			for(int i = 0; i < tempList.Count; i++)
			{
				AddTableRow(this.m_oTableModelParkCall, (XPTable.Models.Row)tempList[i]);
			}

			m_oParkGroupListManager.SelectParkGroup(oItem.GroupId, true);

			m_lblParkGroupName.Text = " " + oItem.GroupName ;
		}

		private void m_oTableParkGroup_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			if(e.NewSelectedIndicies.Length == 0)
			{
				// Losing every selection sends -1 with false, the counterpart of the
				// SelectParkGroup(id, true) call made on click.
				m_oParkGroupListManager.SelectParkGroup(-1, false);
			}
		}


		private void m_oTableFavorite_CellMouseDown(object sender, XPTable.Events.CellMouseEventArgs e)
		{
			FavoriteItem oItem = m_oTableModelFavorite.Rows[e.Row].Tag as FavoriteItem;
			if(oItem == null)
			{
				Logger.Warn("UI","Favorite is not exist. Skip Request...");
				return;
			}
	
			m_oFavoriteListManager.SelectFavorite(oItem.Id, true);
		}

		private void m_oTableFavorite_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point p = new Point(e.X,e.Y);
			p = m_oTableFavorite.PointToClient(p);
			int nIndex = m_oTableFavorite.RowIndexAt(p);

			if(nIndex != -1)
			{
				XPTable.Models.Row row = m_oTableModelFavorite.Rows[nIndex];
				if(row == null)
				{
					return;
				}

				// The drop flow matches the park table; here the dragged call is redirected to the
				// favorite's stored address.
				FavoriteItem oItem = (FavoriteItem)row.Tag;
				if(oItem == null)
				{
					return;
				}

				ArrayList items = (ArrayList)e.Data.GetData(typeof(ArrayList));
				CallNodeDragDropData data = (CallNodeDragDropData)items[0];
				SSCPCMProvider.SeldalioReqAction(	ActionDescript.RedirectAct,	
				data.CallId, "", oItem.Address ,"0", -1, 0, 0);	
			}
		}

		private void m_oTableFavorite_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy ;
		}


		private void m_oTableFavorite_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			if(e.NewSelectedIndicies.Length == 0)
			{
				m_oFavoriteListManager.SelectFavorite(-1, false);
			}
		}


		private void m_oTableFavorite_SizeChanged(object sender, System.EventArgs e)
		{

			// Keeps the name column 4 pixels narrower than the table, so the column follows the
			// table as it resizes.
			this.m_tcFavoriteName.Width = this.m_oTableFavorite.Width - 4;
		}

		/// <summary>
		/// A left double-click dials the selected favorite from the default terminal; a right click
		/// sets the favorite menu's enabled states and attaches it.
		/// </summary>
		private void m_oTableFavorite_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Clicks > 1 && e.Button == MouseButtons.Left)
			{
				//1. Target User Info Finding

				FavoriteItem oTargetUserInfo = null;
				if(this.m_oTableModelFavorite.Selections.SelectedItems.Length> 0)
				{
					oTargetUserInfo = m_oTableModelFavorite.Selections.SelectedItems[0].Tag as FavoriteItem;
				}
				else
				{
					Logger.Warn("UI","Favorite Table Selection Item is none");
					return;
				}

				if(oTargetUserInfo == null)
				{
					Logger.Warn("UI","Favorite Table Selection Item UserInfo is null");
					return;
				}


				//2. Terminall Finding!

				if(m_oAttendantConsoleInfoManager.HasTerminal && oTargetUserInfo.Address != string.Empty)
				{
					// The dial happens only with a configured terminal and a non-empty favorite
					// address; otherwise the double-click does nothing beyond returning.
					int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
					string szTerminalAddr = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;

					string szTargetAddress = oTargetUserInfo.Address;

					SSCPCMProvider.SeldalioReqDial(nTerminalId,szTerminalAddr,szTargetAddress,0);
					
				}
				// Returning here means a left double-click never falls into the right-click
				// branch.
				return;
			}
			if(e.Button == MouseButtons.Right)
			{
				// Add is always available; Modify and Remove need a selected row.
				this.m_cmiFavoriteAdd.Enabled = true;

				if(this.m_oTableModelFavorite.Selections.SelectedItems.Length > 0)
				{
					this.m_cmiFavoriteModify.Enabled = true;
					this.m_cmiFavoriteRemove.Enabled = true;
				}
				else
				{
					Logger.Warn("UI","Favorite Table Selection Item is none");
					this.m_cmiFavoriteModify.Enabled = false;
					this.m_cmiFavoriteRemove.Enabled = false;
				}

				// This table uses ContextMenuStrip, while the search table uses the older
				// ContextMenu property.
				m_oTableFavorite.ContextMenuStrip = m_cmFavorite;
			}
		}

		private void m_cmiFavoriteAdd_Click(object sender, EventArgs e)
		{
			FormFavorite oFrm = new FormFavorite();
			if(oFrm.ShowDialog(this) == DialogResult.OK)
			{
				// The new favorite's id is whatever MaxId reports at this moment.
				int nId = m_oFavoriteListManager.MaxId;
				FavoriteItem favorite = new FavoriteItem(nId,oFrm.FavoriteName,oFrm.Description,oFrm.PhoneNumber);
				// AddFavorite returns the table row to show, or null, in which case the table is
				// left as it is. The list is saved in both cases.
				XPTable.Models.Row item = m_oFavoriteListManager.AddFavorite(favorite);
				if(item != null)
				{
					AddTableRow(this.m_oTableModelFavorite, item);
				}
				
				m_oFavoriteListManager.SaveFavoriteListToLocal();
			}
		}

		private void m_cmiFavoriteModify_Click(object sender, EventArgs e)
		{
			if(this.m_oTableModelFavorite.Selections.SelectedItems.Length> 0)
			{
				FavoriteItem oTargetUserInfo = null;
				oTargetUserInfo = m_oTableModelFavorite.Selections.SelectedItems[0].Tag as FavoriteItem;
				if(oTargetUserInfo != null)
				{
					FormFavorite oFrm = new FormFavorite(oTargetUserInfo);
					if(oFrm.ShowDialog(this) == DialogResult.OK)
					{
						// The dialog's values are written onto the existing item in place before
						// ModifyFavorite and the local save.
						oTargetUserInfo.Name = oFrm.FavoriteName;
						oTargetUserInfo.Address = oFrm.PhoneNumber;
						oTargetUserInfo.Description = oFrm.Description;
						m_oFavoriteListManager.ModifyFavorite(oTargetUserInfo);

						m_oFavoriteListManager.SaveFavoriteListToLocal();
					}
				}
			}
		}

		private void m_cmiFavoriteRemove_Click(object sender, EventArgs e)
		{
			if(this.m_oTableModelFavorite.Selections.SelectedItems.Length> 0)
			{
				FavoriteItem oTargetUserInfo = null;
				oTargetUserInfo = m_oTableModelFavorite.Selections.SelectedItems[0].Tag as FavoriteItem;
				if(oTargetUserInfo != null)
				{
					// DeleteFavorite returns the row to take out of the table; a null return
					// leaves the table unchanged, but the list is still saved.
					XPTable.Models.Row item = m_oFavoriteListManager.DeleteFavorite(oTargetUserInfo);
					if(item != null)
					{
						DeleteTableRow(this.m_oTableModelFavorite, item);
					}

					m_oFavoriteListManager.SaveFavoriteListToLocal();
				}
			}
		}

		/// <summary>
		/// Disables the refresh button, clears the directory controls and marks the user-list
		/// session incomplete. It then requests the address-book versions, passing the current
		/// intra and external public versions.
		/// </summary>
		private void m_btnRefreshDirectory_Click(object sender, System.EventArgs e)
		{
			ControlEnableChange(this.m_btnRefreshDirectory,false);

			ClearDirectoryListControls();

			m_bIsUserListUpdateSessionComplete = false;

			SSCPPSProvider.SeldalioReqAddressVersion(ListTypes.AllAddressBook, m_oAttendantConsoleInfoManager.IntraPublicVersion.ToString(),m_oAttendantConsoleInfoManager.ExternalPublicVersion.ToString(), 0);
		}

		#region The Mothods about Default Key & Timer & Searching

		/// <summary>
		/// KeyData includes modifier keys, so a combination such as Shift+F1 matches no case and is
		/// ignored. Most keys click a button; Return only moves focus to the dial button, and F12
		/// shows the log viewer.
		/// </summary>
		private void FormMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key = e.KeyData;
			switch(key)
			{
				case Keys.F1:
					m_btnF1.PerformClick();
					return;
				case Keys.F2:
					m_btnF2.PerformClick();
					return;
				case Keys.F3:
					m_btnF3.PerformClick();
					return;
				case Keys.F4:
					m_btnF4.PerformClick();
					return;
				case Keys.F5:
					m_btnF5.PerformClick();
					return;
				case Keys.F6:
					m_btnF6.PerformClick();
					return;
				case Keys.F7:
					m_btnF7.PerformClick();
					return;
				case Keys.Insert:
					m_btnAnswer.PerformClick();
					return;
				case Keys.Delete:
					m_btnSearchClear.PerformClick();
					return;
				case Keys.Return:
					m_btnDial.Focus();
					return;
				case Keys.Home:
					m_btnSearchTransfer.PerformClick();
					return;
				case Keys.F12:
					m_oLogViewFrm.Visible = true;
					return;
				default:
					break;
			} 
		}

		private void m_btnMinimum_Click(object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
			Logger.Info("UI","==== Form State -> Minimized");
		}

		private void m_btnMaximum_Click(object sender, System.EventArgs e)
		{
			// Any state other than Normal goes back to Normal, and m_bIsFullScreen follows the
			// chosen state.
			if(WindowState == FormWindowState.Normal)
			{
				m_bIsFullScreen = true;
				WindowState = FormWindowState.Maximized;
				Logger.Info("UI","[UI] Form State -> Maximized");
			}
			else
			{
				m_bIsFullScreen = false;
				WindowState = FormWindowState.Normal;
				Logger.Info("UI","[UI] Form State -> Normal");
			}
			// The form is invalidated so it repaints at the new size.
			this.Invalidate();
		}
		
		private void m_btnClose_Click(object sender, System.EventArgs e)
		{
			Logger.Info("UI","==== Form State -> Close");
			this.Close ();
		}
 

		private void m_oTimerDraw_Tick(object sender, System.EventArgs e)
		{
			// Disabling the timer first makes each start give a single redraw.
			this.m_oTimerDraw.Enabled = false;
			this.Invalidate();
		}

		private void m_oAutoAnswerTimer_Tick(object sender, System.EventArgs e)
		{
			// Auto answer fires once per timer start by clicking the Answer button, so it follows
			// the same path as a manual answer.
			m_oAutoAnswerTimer.Enabled = false;
			m_btnAnswer.PerformClick();
		}

		/// <summary>
		/// Runs once per timer start: it rebuilds the search table from the last name, first name,
		/// phone number and department fields, then sorts it.
		/// </summary>
		private void m_oSearchTimer_Tick(object sender, EventArgs e)
		{
			this.m_oSearchTimer.Enabled = false;

			this.ClearSearchList();

			ArrayList items = this.m_oIntraListManager.GetComposedPublicUserSearchResultList(m_tbLastName.Text, m_tbFirstName.Text, m_tbPhoneNumber.Text, m_tbDepartment.Text, true);
			for(int i = 0; i < items.Count; i++)
			{
				AddTableRow(this.m_oTableModelSearch, (XPTable.Models.Row)items[i]);
			}

			SortSearchList();
		}



		#endregion


		#region The Events about Visible

		/// <summary>
		/// The next state is the opposite of the saved IsShowPark flag, not of what the splitter
		/// currently shows.
		/// </summary>
		private void m_btnShowPark_Click(object sender, EventArgs e)
		{
			if(m_oAttendantConsoleInfoManager.IsShowPark == true)
			{
				ShowParkList(false);
			}
			else
			{
				ShowParkList(true);
			}
		}

		private void m_btnShowFavorite_Click(object sender, EventArgs e)
		{
			if(m_oAttendantConsoleInfoManager.IsShowFavorite == true)
			{
				ShowFavoriteList(false);
			}
			else
			{
				ShowFavoriteList(true);
			}
		}

		/// <summary>
		/// Panel1 of m_spltctnList holds favorites. On a non-UI thread the call is queued with
		/// BeginInvoke and runs again on the UI thread, where InvokeRequired is false.
		/// </summary>
		public void ShowFavoriteList(bool isShow)
		{
			if(this.InvokeRequired == false)
			{
				Logger.Info("UI", "Favorite List Show[" + isShow + "]");
				
				if(isShow == true)
				{
					m_spltctnList.Panel1Collapsed = false;
					m_oToolTip.SetToolTip(m_btnShowFavorite, m_oResources.GetString("StringFavoriteHide",GlobalizationManager.GetCultureInfo()) );
				}
				else
				{
					m_spltctnList.Panel1Collapsed = true;
					m_oToolTip.SetToolTip(m_btnShowFavorite, m_oResources.GetString("StringFavoriteShow",GlobalizationManager.GetCultureInfo()) );
				}

				
				// The flag is saved at once, so the pane state is persisted on every toggle.
				m_oAttendantConsoleInfoManager.IsShowFavorite = isShow;
				m_oAttendantConsoleInfoManager.SaveData();

				

				
				// The outer search splitter's first panel hides only when both the favorite and
				// park panes are hidden, and shows again as soon as either one is visible.
				if(	m_oAttendantConsoleInfoManager.IsShowFavorite == false &&
					m_oAttendantConsoleInfoManager.IsShowPark == false)
				{
					m_spltctnSearch.Panel1Collapsed = true;
				}
				else
				{
					m_spltctnSearch.Panel1Collapsed = false;
				}
				
			}
			else
			{
				m_evtShowFavoriteList evtFunc = new m_evtShowFavoriteList(this.ShowFavoriteList);
 
				Object[] objs = new Object[1];
				objs[0] = isShow;
				// BeginInvoke does not wait, so the caller returns before the pane actually
				// changes.
				this.BeginInvoke(evtFunc,objs);
			}

			

		}

		/// <summary>
		/// Mirrors ShowFavoriteList, but for Panel2 of m_spltctnList and the IsShowPark flag, with
		/// the same thread handling and outer-splitter rule.
		/// </summary>
		public void ShowParkList(bool isShow)
		{
			if(this.InvokeRequired == false)
			{
				Logger.Info("UI", "Park List Show[" + isShow + "]");
				
				if(isShow == true)
				{
					m_spltctnList.Panel2Collapsed = false;
					m_oToolTip.SetToolTip(m_btnShowPark, m_oResources.GetString("StringParkHide",GlobalizationManager.GetCultureInfo()) );
				}
				else
				{
					m_spltctnList.Panel2Collapsed = true;
					m_oToolTip.SetToolTip(m_btnShowPark, m_oResources.GetString("StringParkShow",GlobalizationManager.GetCultureInfo()) );
				}

				
				m_oAttendantConsoleInfoManager.IsShowPark= isShow;
				m_oAttendantConsoleInfoManager.SaveData();

				
				if(	m_oAttendantConsoleInfoManager.IsShowFavorite == false &&
					m_oAttendantConsoleInfoManager.IsShowPark == false)
				{
	
					m_spltctnSearch.Panel1Collapsed = true;
				}
				else
				{
					
					m_spltctnSearch.Panel1Collapsed = false;
				}
			}
			else
			{
				m_evtShowParkList evtFunc = new m_evtShowParkList(this.ShowParkList);
 
				Object[] objs = new Object[1];
				objs[0] = isShow;
				this.BeginInvoke(evtFunc,objs);
			}

			

		}

		#endregion

		/// <summary>
		/// 사용되는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization; the base form is disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
