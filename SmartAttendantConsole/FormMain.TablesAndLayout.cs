/*
 * Form-side UI work for the attendant console: clearing, sorting and filling the queue, park and
 * search tables, redrawing status icons, toggling service-ready mode, opening and closing the
 * phone book and monitoring windows, tiling windows across the screen, and starting presence (PS)
 * and call-manager (CM) logins. Every method first checks InvokeRequired; off the UI thread it
 * re-posts itself with BeginInvoke and returns at once, so the work runs later and in posting
 * order on the UI thread. Search rows are tracked in m_htSearchListTable, keyed by the Row itself,
 * and the status-redraw methods use it together with m_oIntraListManager's row lookup. Failed
 * logins hand off to the 15-second reconnect timers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

using XPTable.Events;
using XPTable.Models;

using ImageComboBox;
using MWControls;

using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Empties the queue table and then the queue list manager, so the rows on screen and the
		/// manager's list are cleared in the same UI-thread pass.
		/// </summary>
		private void ClearQueueCallInfo()
		{
			if(!InvokeRequired)
			{
				m_oTableQueue.BeginUpdate();
				m_oTableModelQueue.Rows.Clear();
				m_oTableQueue.EndUpdate();
				m_oQueueCallListManager.Clear();
			}
			else
			{		
				this.BeginInvoke(new m_evtClearSearchList(ClearQueueCallInfo));
			}
		}

		private void SortQueueCallList()
		{
			if(!InvokeRequired)
			{
				// Sorts on column index 1.
				m_oTableQueue.Sort(1);
			}
			else
			{		
				this.BeginInvoke(new m_evtSortSearchList(SortQueueCallList));
			}	
		}
		/// <summary>
		/// Clears only the park group table; unlike ClearParkGroupInfo it leaves the park call
		/// table and the list manager untouched.
		/// </summary>
		private void ClearParkGroupList()
		{
			if(!InvokeRequired)
			{
				m_oTableParkGroup.BeginUpdate();
				m_oTableModelParkGroup.Rows.Clear();
				m_oTableParkGroup.EndUpdate();
			}
			else
			{		
				this.BeginInvoke(new m_evtClearSearchList(ClearParkGroupList));
			}
		}

		/// <summary>
		/// Clears the park call table rows only; ClearParkCallInfo does the same and also clears
		/// the manager's park group calls.
		/// </summary>
		private void ClearParkCallList()
		{
			if(!InvokeRequired)
			{
				m_oTableParkCall.BeginUpdate();
				m_oTableModelParkCall.Rows.Clear();
				m_oTableParkCall.EndUpdate();
			}
			else
			{		
				this.BeginInvoke(new m_evtClearSearchList(ClearParkCallList));
			}
		}

		private void ClearParkCallInfo()
		{
			if(!InvokeRequired)
			{
				m_oTableParkCall.BeginUpdate();
				m_oTableModelParkCall.Rows.Clear();
				m_oTableParkCall.EndUpdate();
				m_oParkGroupListManager.ClearParkGroupCall();
			}
			else
			{		
				this.BeginInvoke(new m_evtClearSearchList(ClearParkCallInfo));
			}
		}

		/// <summary>
		/// Clears both park tables, then the whole park group list manager, so no stale call row is
		/// left under a group that is gone.
		/// </summary>
		private void ClearParkGroupInfo()
		{
			if(!InvokeRequired)
			{
				m_oTableParkCall.BeginUpdate();
				m_oTableModelParkCall.Rows.Clear();
				m_oTableParkCall.EndUpdate();
				m_oTableParkGroup.BeginUpdate();
				m_oTableModelParkGroup.Rows.Clear();
				m_oTableParkGroup.EndUpdate();
				m_oParkGroupListManager.Clear();
			}
			else
			{		
				this.BeginInvoke(new m_evtClearSearchList(ClearParkGroupInfo));
			}
		}

		private void SortParkGroupList()
		{
			if(!InvokeRequired)
			{
				// Sorts on column index 0.
				m_oTableParkGroup.Sort(0);
			}
			else
			{		
				this.BeginInvoke(new m_evtSortSearchList(SortParkGroupList));
			}	
		}

		/// <summary>
		/// Makes the first row of the park group table the selected group, writing its id to the
		/// list manager and its name, with a leading space, to the label. An empty table or a row
		/// whose Tag is null changes nothing; a Tag of any type other than ParkGroupItem makes the
		/// cast throw.
		/// </summary>
		private void SelectParkGroup()
		{
			if(!InvokeRequired)
			{
				if(m_oTableModelParkGroup.Rows.Count > 0)
				{
					XPTable.Models.Row oRow = m_oTableModelParkGroup.Rows[0];
					ParkGroupItem oParkGroupItem = (ParkGroupItem)oRow.Tag;
					if(oParkGroupItem != null)
					{
						m_oParkGroupListManager.SelectedGroup = oParkGroupItem.GroupId;
						m_lblParkGroupName.Text = " " + oParkGroupItem.GroupName;
					}
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtSelectParkGroup(SelectParkGroup));
			}	

		}

		/// <summary>
		/// BeginUpdate and EndUpdate bracket the change so the table redraws once after the row is
		/// added.
		/// </summary>
		private void AddTableRow(TableModel oTableModel, Row oRow)
		{
			if(!InvokeRequired)
			{
				oTableModel.Table.BeginUpdate();
				oTableModel.Rows.Add(oRow);
				oTableModel.Table.EndUpdate();
			}
			else
			{		
				this.BeginInvoke(new m_evtAddTableRow(AddTableRow), new object[]{oTableModel, oRow});
			}
		}

		private void DeleteTableRow(TableModel oTableModel, Row oRow)
		{
			if(!InvokeRequired)
			{
				oTableModel.Table.BeginUpdate();
				oTableModel.Rows.Remove(oRow);
				oTableModel.Table.EndUpdate();
			}
			else
			{		
				this.BeginInvoke(new m_evtDeleteTableRow(DeleteTableRow), new object[]{oTableModel, oRow});
			}
		}

		/// <summary>
		/// Adds a row to the search table only if that Row object is not already in
		/// m_htSearchListTable; a duplicate is logged with the UserId from its UserInfo tag, when
		/// it has one, and is not added again.
		/// </summary>
		private void AddSearchTableRow(TableModel oTableModel, Row oRow)
		{
			if(!InvokeRequired)
			{
				if(m_htSearchListTable.Contains(oRow))
				{
					UserInfo oUserInfo = (UserInfo)oRow.Tag;
					if(oUserInfo !=null)
						Logger.Debug("UI", "Already exist Row["+oUserInfo.UserId+"] in Search List");
					else
						Logger.Debug("UI", "Already exist Row in Search List");

				}
				else
				{
					oTableModel.Table.BeginUpdate();
					oTableModel.Rows.Add(oRow);
					oTableModel.Table.EndUpdate();

					if(!m_htSearchListTable.Contains(oRow))
					{
						// The row is both key and value, so the hashtable works as a set of rows
						// currently shown in the search list.
						m_htSearchListTable.Add(oRow,oRow);
					}
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtAddTableRow(AddSearchTableRow), new object[]{oTableModel, oRow});
			}	
		}

		/// <summary>
		/// When called off the UI thread this re-posts itself, so the row also leaves
		/// m_htSearchListTable.
		/// </summary>
		private void DeleteSearchTableRow(XPTable.Models.TableModel oTableModel, Row oRow)
		{
			if(!InvokeRequired)
			{
				// The table row goes first and the hashtable entry after it, keeping the set in
				// step with what the table shows.
				oTableModel.Table.BeginUpdate();
				oTableModel.Rows.Remove(oRow);
				oTableModel.Table.EndUpdate();
				m_htSearchListTable.Remove(oRow);
			}
			else
			{		
				this.BeginInvoke(new m_evtDeleteTableRow(DeleteSearchTableRow), new object[]{oTableModel, oRow});
			}	
		}

		private void ShowSearchTableRow(TableModel oTableModel, Row oRow, bool isShow)
		{
			if(!InvokeRequired)
			{
				if(m_htSearchListTable.Contains(oRow))
				{
					return;
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtShowTableRow(ShowSearchTableRow), new object[]{oTableModel, oRow, isShow});
			}	
		}


		/// <summary>
		/// Redraws one user's row from that user's current state: back colour, status icon, and
		/// call-type and phone-type icons while the user is on a call. The row comes from
		/// m_oIntraListManager; a user without a row does nothing.
		/// </summary>
		private void ChangeStatusTableRow(UserInfo oUserInfo, TableModel oTableModel)
		{
			if(!InvokeRequired)
			{
				Row oRow = null;
				oRow = m_oIntraListManager.GetPublicUserSearchRow(oUserInfo);

				// BeginUpdate runs only for rows in m_htSearchListTable; the check near the end
				// repeats this test and nothing between them changes the set, so every BeginUpdate
				// meets its EndUpdate.
				if(oRow != null && m_htSearchListTable.Contains(oRow))
				{
					oTableModel.Table.BeginUpdate();
				}

				if(oRow != null)
				{
					if(oUserInfo.IsBackColorInvert)
					{
						oRow.BackColor = Color.FromArgb(226,226,233); 
					}
					else
					{
						oRow.BackColor = Color.White;
					}

					int iSelectInvertIndex 	= 0; 
					int iSelectIndex 		= 0;
					int iPhoneInvertIndex 	= 0;
					// The selected directory user wins over the inverted colour. Status offsets
					// are 0, 9 and 18, call-type offsets 0, 2 and 4, and phone-type offsets 0, 3
					// and 6, for a plain, selected and inverted unselected row in that order.
					if(oDirectorySelectUserInfo == oUserInfo)
					{
						iSelectInvertIndex = 9;
						iSelectIndex = 2;
						iPhoneInvertIndex = 3;
					}
					else if( oDirectorySelectUserInfo != oUserInfo && oUserInfo.IsBackColorInvert)
					{
						iSelectInvertIndex = 18;
						iSelectIndex = 4;
						iPhoneInvertIndex = 6;
					}

					// Offset plus the status value: a selected row whose DisplayStatus casts to 2
					// uses image 9 + 2 = 11, and the same status on a plain row uses image 2.
					oRow.Cells[0].Image = m_ImgListStatus.Images[iSelectInvertIndex + (int)oUserInfo.DisplayStatus];

					if(oUserInfo.DisplayStatus == UserStatus.CallBusy)
					{
						int iPhoneType = 0;
						// These five call types add 0 and every other type adds 1, so a plain row
						// shows call-type image 0 or 1, a selected row 2 or 3, and an inverted row
						// 4 or 5.
						if( oUserInfo.CallType == CallType.InBound || 
							oUserInfo.CallType == CallType.Forward ||
							oUserInfo.CallType == CallType.Pickup ||
							oUserInfo.CallType == CallType.Absence ||
							oUserInfo.CallType == CallType.Internal)
						{
							iPhoneType = 0;
						}
						else
						{
							iPhoneType = 1;
						}


						oRow.Cells[1].Image = m_ImgListCallType.Images[iSelectIndex + iPhoneType];
						oRow.Cells[2].Image = m_ImgListPhoneType.Images[iPhoneInvertIndex + (int)oUserInfo.PhoneType];
					}
					else
					{
						// Outside CallBusy both call icons are removed, so a finished call leaves
						// no old icon behind.
						oRow.Cells[1].Image = null;
						oRow.Cells[2].Image = null;
					}
					
					oUserInfo.Status = oUserInfo.Status;
					oUserInfo.DisplayStatus = oUserInfo.DisplayStatus;

					if(oUserInfo.DisplayName.Length >0)
					{		
						oUserInfo.DisplayName = oUserInfo.DisplayName;
					}
				}

				if(oRow != null && m_htSearchListTable.Contains(oRow))
				{
					oTableModel.Table.EndUpdate();
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtChangeStatusTableRow(ChangeStatusTableRow), new object[]{oUserInfo, oTableModel});
			}
		}

		/// <summary>
		/// Like ChangeStatusTableRow, but it first stores isInvert on the user, then redraws that
		/// user's row. BeginUpdate and EndUpdate run on every call, even when the user has no row.
		/// </summary>
		private void ChangeCellColorSearchTableRow(UserInfo oUserInfo, TableModel oTableModel, bool isInvert)
		{
			if(!InvokeRequired)
			{
				Row oRow = null;
				oUserInfo.IsBackColorInvert = isInvert;

				oTableModel.Table.BeginUpdate();
				oRow = m_oIntraListManager.GetPublicUserSearchRow(oUserInfo);
				
				if(oRow != null)
				{
					if(oUserInfo.IsBackColorInvert)
					{
						oRow.BackColor = Color.FromArgb(226,226,233); 
					}
					else
					{
						oRow.BackColor = Color.White;
					}


					int iSelectInvertIndex 	= 0; 
					int iSelectIndex 		= 0;
					int iPhoneInvertIndex 	= 0;
					if(oDirectorySelectUserInfo == oUserInfo)
					{
						iSelectInvertIndex = 9;
						iSelectIndex = 2;
						iPhoneInvertIndex = 3;
					}
					else if( oDirectorySelectUserInfo != oUserInfo)
					{
						// isInvert now equals IsBackColorInvert, so the offsets chosen here match
						// the ones ChangeStatusTableRow would pick.
						if(isInvert)
						{
							iSelectInvertIndex = 18;
							iSelectIndex = 4;
							iPhoneInvertIndex = 6;
						}
					}

					oRow.Cells[0].Image = m_ImgListStatus.Images[iSelectInvertIndex + (int)oUserInfo.DisplayStatus];

					if(oUserInfo.DisplayStatus == UserStatus.CallBusy)
					{
						int iPhoneType = 0;
						if( oUserInfo.CallType == CallType.InBound || 
							oUserInfo.CallType == CallType.Forward ||
							oUserInfo.CallType == CallType.Pickup ||
							oUserInfo.CallType == CallType.Absence ||
							oUserInfo.CallType == CallType.Internal)
						{
							iPhoneType = 0;
						}
						else
						{
							iPhoneType = 1;
						}

						oRow.Cells[1].Image = m_ImgListCallType.Images[iSelectIndex + iPhoneType];
						oRow.Cells[2].Image = m_ImgListPhoneType.Images[iPhoneInvertIndex + (int)oUserInfo.PhoneType];
					}
					else
					{
						oRow.Cells[1].Image = null;
						oRow.Cells[2].Image = null;
					}

					oUserInfo.Status = oUserInfo.Status;
					oUserInfo.DisplayStatus = oUserInfo.DisplayStatus;

					if(oUserInfo.DisplayName.Length > 0)
					{
						oUserInfo.DisplayName = oUserInfo.DisplayName;
					}
				}
				oTableModel.Table.EndUpdate();
			}
			else
			{		
				this.BeginInvoke(new m_evtChangeCellColorSearchTableRow(ChangeCellColorSearchTableRow), new object[]{oUserInfo, oTableModel,isInvert});
			}
		}

		private void AddTableRowAtFirst(TableModel oTableModel, Row oRow)
		{
			if(!InvokeRequired)
			{
				oTableModel.Table.BeginUpdate();
				// Inserts at index 0, so the newest row shows at the top until the table is sorted
				// again.
				oTableModel.Rows.Insert(0, oRow);
				oTableModel.Table.EndUpdate();
			}
			else
			{		
				this.BeginInvoke(new m_evtAddTableRowAtFirst(AddTableRowAtFirst), new object[]{oTableModel, oRow});
			}
		}

		public void StartUserListRefresh()
		{
			if(!InvokeRequired)
			{
				// Marks the user-list session as not complete before the request goes out; the
				// code that handles the reply is expected to set it back.
				m_bIsUserListUpdateSessionComplete = false;

 				// Sends the stored intra and external public address-book versions as strings,
 				// along with the AllAddressBook list type and 0.
 				SSCPPSProvider.SeldalioReqAddressVersion(ListTypes.AllAddressBook, m_oAttendantConsoleInfoManager.IntraPublicVersion.ToString(), m_oAttendantConsoleInfoManager.ExternalPublicVersion.ToString(),0);
			}
			else
			{		
				this.BeginInvoke(new m_evtStartUserListRefresh(StartUserListRefresh));
			}	
		}

		public void RunAttendantServiceReady()
		{
			if(!InvokeRequired)
			{
				// PerformClick goes through the button's own Click handler, so this takes the same
				// path as a user clicking service-ready.
				m_btnServiceReady.PerformClick();
			}
			else
			{		
				this.BeginInvoke(new m_evtRunAttendantServiceReady(RunAttendantServiceReady));
			}	
		}

		/// <summary>
		/// Turns service-ready mode on or off: the ready flag, the button's bitmap region and
		/// tooltip, the tray menu items, the Answer button and the queue table's background colour.
		/// Turning it off also clears the queue and park call data.
		/// </summary>
		private void ChangeServiceReady(bool bIsEnable)
		{
			if(!InvokeRequired)
			{
				if(bIsEnable)
				{
					m_oAttendantConsoleInfoManager.IsAttendantServiceReady = true;

					BitmapRegion.CreateControlRegion(m_btnServiceReady, m_bmpServiceOn_normal);

					m_oToolTip.SetToolTip(m_btnServiceReady, m_oResources.GetString("StringServiceOn",GlobalizationManager.GetCultureInfo()));
					m_tsmiTrayNotReady.Enabled = true;
					m_tsmiTsayReady.Enabled = false;
					m_btnAnswer.Enabled = true;
					m_oTableQueue.BackColor = Color.White;
				}
				else
				{
					m_oAttendantConsoleInfoManager.IsAttendantServiceReady = false;
					BitmapRegion.CreateControlRegion(m_btnServiceReady, m_bmpServiceOff_normal);
						
					// Called on the UI thread, both clear methods run inline here rather than
					// being posted.
					ClearQueueCallInfo();
					ClearParkCallInfo();

					m_oToolTip.SetToolTip(m_btnServiceReady, m_oResources.GetString("StringServiceOff",GlobalizationManager.GetCultureInfo()));
					m_tsmiTrayNotReady.Enabled = false;
					m_tsmiTsayReady.Enabled = true;
					m_btnAnswer.Enabled = false;
					m_oTableQueue.BackColor = Color.LightGray;
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtChangeServiceReady(ChangeServiceReady), new object[]{bIsEnable});
			}	
		}

		private void LoadPhoneBook()
		{
			if(!InvokeRequired)
			{

				if(m_oPhoneBookFrm != null)
				{
					m_oPhoneBookFrm.LoadPhoneBook();
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtLoadPhoneBook(LoadPhoneBook));
			}	
		}

		/// <summary>
		/// Disposes the phone book window and drops the reference, so the next ShowPhoneBook builds
		/// a new one.
		/// </summary>
		public void HidePhoneBook()
		{
			if(!InvokeRequired)
			{
				m_oPhoneBookFrm.Dispose();
				m_oPhoneBookFrm = null;
			}
			else
			{		
				this.BeginInvoke(new m_evtLoadPhoneBook(HidePhoneBook));
			}	
		}

		/// <summary>
		/// Creates the phone book window on first use, hidden and owned by this form. Later calls
		/// bring a visible window to the front, or show a hidden one and give focus back to this
		/// form.
		/// </summary>
		public void ShowPhoneBook()
		{
			if(!InvokeRequired)
			{
				if(m_oPhoneBookFrm == null)
				{
					m_oPhoneBookFrm 			= new PhoneBookFrm(m_oExPrivateListManager, 
																m_oAttendantConsoleInfoManager);
					m_oPhoneBookFrm.Owner 		= this;
					m_oPhoneBookFrm.Visible 	= false;
				}

				if(m_oPhoneBookFrm.Visible == true)
				{
					m_oPhoneBookFrm.Activate();
				}
				else
				{
					m_oPhoneBookFrm.Visible = true;
					this.Focus();
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtLoadPhoneBook(ShowPhoneBook));
			}	
		}

		private void LoadMonitoringBoard()
		{
			if(!InvokeRequired)
			{

				if(m_oMonitoringFrm != null)
				{
					m_oMonitoringFrm.LoadMonitoringGroup();
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtLoadMonitoringBoard(LoadMonitoringBoard));
			}	
		}

		/// <summary>
		/// Disposes the monitoring window and drops the reference; ShowMonitoringBoard builds a new
		/// one next time.
		/// </summary>
		public void HideMonitoringBoard()
		{
			if(!InvokeRequired)
			{
				m_oMonitoringFrm.Dispose();
				m_oMonitoringFrm = null;
			}
			else
			{		
				this.BeginInvoke(new m_evtLoadMonitoringBoard(HideMonitoringBoard));
			}	
		}

		/// <summary>
		/// Creates the monitoring window on first use with the intra list manager and the
		/// monitoring image lists, then shows it if hidden and activates it either way.
		/// </summary>
		public void ShowMonitoringBoard()
		{
			if(!InvokeRequired)
			{
				if(m_oMonitoringFrm == null)
				{
					m_oMonitoringFrm = new MonitoringBoardFrm(m_oIntraListManager, 
																m_oAttendantConsoleInfoManager,
																m_ImgListMStatus,
																m_ImgListMCallType,
																m_ImgListMPhoneType,
																m_ImgListMonitoringStatusFocused,
																m_ImgListMonitoringStatus);

					m_oMonitoringFrm.Visible 	= false;
				}

				if(m_oMonitoringFrm.Visible == true)
				{
					m_oMonitoringFrm.Activate();
				}
				else
				{
					m_oMonitoringFrm.Visible = true;
					m_oMonitoringFrm.Activate();
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtLoadMonitoringBoard(ShowMonitoringBoard));
			}	
		}

		/// <summary>
		/// Tiles this form and the monitoring window, if there is one, over the screen area not
		/// taken by the taskbar. Asking again for the layout already applied undoes it and puts
		/// both windows back where they were. Each path saves the resulting positions and sizes
		/// through SaveData.
		/// </summary>
		public void ChangeLayout(FormLayout enLayout)
		{
			if(!InvokeRequired)
			{
				bool bSaveCurrentSize = true;
				if(m_bIsLayoutChanged == true)
				{
					// Same layout twice in a row: restore the saved geometry, clear the flag and
					// return, so the layout works as a toggle.
					if(m_enPreviousFormLayout == enLayout)
					{
						this.Location 	= m_previousLocation;
						this.ClientSize = m_previousSize;

						if(m_oMonitoringFrm != null)
						{
							m_oMonitoringFrm.Location 	= m_oMonitoringFrm.m_previousLocation;
							m_oMonitoringFrm.ClientSize = m_oMonitoringFrm.m_previousSize;

							m_oMonitoringFrm.Activate();
							m_oMonitoringFrm.Invalidate();
							
							m_oAttendantConsoleInfoManager.MonitoringPosition 	= m_oMonitoringFrm.Location;
							m_oAttendantConsoleInfoManager.MonitoringSize 		= m_oMonitoringFrm.ClientSize;
						}

						this.Invalidate();

						m_oAttendantConsoleInfoManager.MainPosition = this.Location;
						m_oAttendantConsoleInfoManager.MainSize = this.ClientSize;
						m_oAttendantConsoleInfoManager.SaveData();

						m_bIsLayoutChanged = false;
						return;
					}
					else
					{
						// Switching straight from one layout to the other keeps the geometry saved
						// before the first layout instead of writing over it with the tiled size.
						bSaveCurrentSize = false;
						m_bIsLayoutChanged = false;
					}
				}

				// The virtual screen covers every monitor, so on several screens the halves span
				// the whole desktop.
				int iScreenWidth 	= SystemInformation.VirtualScreen.Width;
				int iScreenHeight 	= SystemInformation.VirtualScreen.Height;

				TaskBarHandler oTaskBarHandler = new TaskBarHandler();
				TaskBarHandler.TaskBarEdge enTBedge = TaskBarHandler.TaskBarEdge.Bottom;
				int iTBheight = 0;
				bool bTBautoHide = false;
				oTaskBarHandler.GetTaskBarInfo(out enTBedge, out iTBheight, out bTBautoHide);

				Point 	pStart 				= new Point(0,0);

				// An auto-hidden taskbar takes no space, so the full screen area is used.
				// Otherwise its thickness, read as iTBheight, is taken from the height for top and
				// bottom edges and from the width for left and right edges.
				if(!bTBautoHide)
				{
					switch (enTBedge)
					{
						case TaskBarHandler.TaskBarEdge.Bottom:
							pStart 			= new Point(0,0);
							iScreenHeight 	= iScreenHeight - iTBheight;
							break;
						case TaskBarHandler.TaskBarEdge.Top:
							pStart 			= new Point(0,iTBheight);
							iScreenHeight 	= iScreenHeight - iTBheight;
							break;
						case TaskBarHandler.TaskBarEdge.Left:
							pStart 			= new Point(iTBheight,0);
							iScreenWidth 	= iScreenWidth - iTBheight;
							break;
						case TaskBarHandler.TaskBarEdge.Right:
							pStart 			= new Point(0,0);
							iScreenWidth 	= iScreenWidth - iTBheight;
							break;
					}
				}

				if((int)enLayout == (int)FormLayout.Horizontal)
				{
					Point   pSize_1stPoint 	= pStart;
					// Horizontal split, for example a 1920x1080 screen with a 40-pixel bottom
					// taskbar: the height is 1040, this form gets the top 1920x520 at (0,0), and
					// the monitoring window gets 1920x520 at (0,520).
					Size   	Size_1stSize 	= new Size(iScreenWidth,iScreenHeight/2);
					Point 	pSize_2ndPoint 	= new Point(pStart.X, iScreenHeight/2);
					Size	Size_2ndSize 	= new Size(iScreenWidth,iScreenHeight/2);

					if(bSaveCurrentSize)
					{
						m_previousSize 		= this.ClientSize;
						m_previousLocation 	= this.Location;
					}
					Location = pSize_1stPoint;
					// The half of the screen holds the whole window, its menu bar included.
					Size_1stSize.Height -= this.Height - this.ClientSize.Height;
					ClientSize = Size_1stSize;

					if(m_oMonitoringFrm != null)
					{
						if(bSaveCurrentSize)
						{
							m_oMonitoringFrm.m_previousLocation = m_oMonitoringFrm.Location;
							m_oMonitoringFrm.m_previousSize 	= m_oMonitoringFrm.ClientSize;
						}
						m_oMonitoringFrm.Location = pSize_2ndPoint;
						m_oMonitoringFrm.ClientSize = Size_2ndSize;

						m_oMonitoringFrm.Activate();
						m_oMonitoringFrm.Invalidate();

						m_oAttendantConsoleInfoManager.MonitoringPosition 	= m_oMonitoringFrm.Location;
						m_oAttendantConsoleInfoManager.MonitoringSize 		= m_oMonitoringFrm.ClientSize;
					}
				}
				else if(enLayout == FormLayout.Vertical)
				{
					Point   pSize_1stPoint 	= pStart;
					// Vertical split on the same screen: this form gets 960x1040 at the start
					// point, and the monitoring window gets 960x1040 at (960,0).
					Size    Size_1stSize 	= new Size(iScreenWidth/2,iScreenHeight);
					Point   pSize_2ndPoint 	= new Point(iScreenWidth/2, pStart.Y);
					Size    Size_2ndSize 	= new Size(iScreenWidth/2,iScreenHeight);

					if(bSaveCurrentSize)
					{
						m_previousSize 		= this.ClientSize;
						m_previousLocation 	= this.Location;
					}
					Location = pSize_1stPoint;
					// The half of the screen holds the whole window, its menu bar included.
					Size_1stSize.Height -= this.Height - this.ClientSize.Height;
					ClientSize = Size_1stSize;

					if(m_oMonitoringFrm != null)
					{
						if(bSaveCurrentSize)
						{
							m_oMonitoringFrm.m_previousLocation = m_oMonitoringFrm.Location;
							m_oMonitoringFrm.m_previousSize 	= m_oMonitoringFrm.ClientSize;
						}
						m_oMonitoringFrm.Location = pSize_2ndPoint;
						m_oMonitoringFrm.ClientSize = Size_2ndSize;

						m_oMonitoringFrm.Activate();
						m_oMonitoringFrm.Invalidate();

						m_oAttendantConsoleInfoManager.MonitoringPosition 	= m_oMonitoringFrm.Location;
						m_oAttendantConsoleInfoManager.MonitoringSize 		= m_oMonitoringFrm.ClientSize;
					}
				}

				// Any other FormLayout value moves nothing, but the current geometry is still
				// saved and the flag below is still set.
				this.Invalidate();

				m_oAttendantConsoleInfoManager.MainPosition = this.Location;
				m_oAttendantConsoleInfoManager.MainSize = this.ClientSize;
				m_oAttendantConsoleInfoManager.SaveData();

				// Stores the applied layout and sets the flag that lets the next call with this
				// same layout restore the saved geometry.
				m_enPreviousFormLayout = enLayout;
				m_bIsLayoutChanged = true;
			}
			else
			{		
				this.BeginInvoke(new m_evtChangeLayout(ChangeLayout), new object[]{enLayout});
			}	
		}
		
		/// <summary>
		/// Runs the PS and then the CM post-login steps, each of which checks its own setting.
		/// </summary>
		public void ShowAndRunAfterLogin()
		{
			if(!InvokeRequired)
			{
				ShowAndRunAfterPSLogin();
				ShowAndRunAfterCMLogin();
			}
			else
			{		
				this.BeginInvoke(new m_evtShowAndRunAfterLogin(ShowAndRunAfterLogin));
			}	
		}

		public void ShowAndRunAfterPSLogin()
		{
			if(!InvokeRequired)
			{
				if(m_oAttendantConsoleInfoManager.IsAutoMonitoringRun == true)
				{
					// Opens the monitoring window only when automatic monitoring start is set.
					ShowMonitoringBoard();
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtShowAndRunAfterPSLogin(ShowAndRunAfterPSLogin));
			}	
		}

		public void ShowAndRunAfterCMLogin()
		{
			if(!InvokeRequired)
			{
				if(m_oAttendantConsoleInfoManager.IsAutoServiceReady == true)
				{
					// Enters service-ready mode only when automatic service-ready is set.
					RunAttendantServiceReady();
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtShowAndRunAfterCMLogin(ShowAndRunAfterCMLogin));
			}	
		}

		/// <summary>
		/// Unsubscribes both session event handlers before closing, so no session event can reach
		/// this form once it is closed. The form then closes with DialogResult OK.
		/// </summary>
		private void LoginSuccess()
		{
			if(!InvokeRequired)
			{
				// Removing with a new delegate works because delegates on the same target and
				// method compare equal.
				SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
				SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);

				DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{		
				this.BeginInvoke(new m_evtLoginSuccess(LoginSuccess));
			}	
		}

        /// <summary>
        /// Stops the PS reconnect timer, shows the logging-on text and saves settings, then tries
        /// the presence server the info manager currently picks. With none configured it only shows
        /// the configure message.
        /// </summary>
        private void PSLoginRequest()
        {
            if(!InvokeRequired)
            {
                PSReconnect(false);

                SetControlText(m_lbLoginStatus, m_oResources.GetString("StringLogingOn", GlobalizationManager.GetCultureInfo()));
                m_oAttendantConsoleInfoManager.SaveData();

                SmartAttendantConsole.Data.ServerItem oServerItem = m_oAttendantConsoleInfoManager.getTryPresenceServer();
                if(oServerItem == null)
                {
                    SetControlText(m_lbLoginStatus, m_oResources.GetString("StringConfigurePresenceServer",GlobalizationManager.GetCultureInfo()));
                    return;
                }

                // The handler is attached before InitializeSession, so events raised while the
                // session starts are not missed.
                SmartAttendantConsole.SELDALIO.SessionPSEventManager.SessionEvent += new SessionPSEventManager._sessionEvent(PSSessionEvent);
                if(!SmartAttendantConsole.SELDALIO.SSCPPSSession.InitializeSession(this.Handle, oServerItem.IP, oServerItem.PORT)) 
                {
                    Logger.Info("UI", "======== Presence server not connected.");
                    SetControlText(m_lbLoginStatus, m_oResources.GetString("StringPresenceNotConnect",GlobalizationManager.GetCultureInfo()));
                    SmartAttendantConsole.SELDALIO.SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
                    SmartAttendantConsole.SELDALIO.SSCPPSSession.CloseSession();
                    
                    // On failure the handler is detached and the session closed, the info manager
                    // moves to the next presence server, and the 15-second reconnect timer starts
                    // to retry.
                    m_oAttendantConsoleInfoManager.setTryNextPresenceServer();
                    PSReconnect(true);
                    return;
                }
            }
            else
            {		
                this.BeginInvoke(new m_evtLoginRequest(PSLoginRequest));
            }	
        }

		/// <summary>
		/// Tries the call-manager server the info manager picks and shows the configure message if
		/// there is none. On failure it detaches, closes and restarts the CM reconnect timer, but
		/// unlike PSLoginRequest it keeps the same server.
		/// </summary>
		private void CMLoginRequest()
		{

            if(!InvokeRequired)
            {
                try
                {
                    SmartAttendantConsole.Data.ServerItem oServerItem = m_oAttendantConsoleInfoManager.getTryCallManagerServer();
                    if(oServerItem == null)
                    {
                        SetControlText(m_lbLoginStatus, m_oResources.GetString("StringConfigureCallManager",GlobalizationManager.GetCultureInfo()));
                        return;
                    }
                    SmartAttendantConsole.SELDALIO.SessionCMEventManager.SessionEvent += new SessionCMEventManager._sessionEvent(CMSessionEvent);
                    if(!SmartAttendantConsole.SELDALIO.SSCPCMSession.InitializeSession(this.Handle, oServerItem.IP, oServerItem.PORT)) 
                    {
                        Logger.Info("UI", "======== Call Manager not connected.");
                        SmartAttendantConsole.SELDALIO.SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                        SmartAttendantConsole.SELDALIO.SSCPCMSession.CloseSession();

                        CMReconnect(true);
                        return;
                    }
                }
                catch (Exception e)
                {
                    // On an exception the stack trace is logged, the status text is cleared, and
                    // the handler and session are torn down; the reconnect timer is not started
                    // here.
                    Logger.Error("UI", e.StackTrace.ToString());
                    SetControlText(m_lbLoginStatus, "");
                    SmartAttendantConsole.SELDALIO.SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                    SmartAttendantConsole.SELDALIO.SSCPCMSession.CloseSession();
                }
            }
            else
            {		
                this.BeginInvoke(new m_evtLoginRequest(CMLoginRequest));
            }	
		}

		/// <summary>
		/// Starts the PS reconnect timer with a 15000 ms interval, or stops it when bStart is
		/// false. Each case writes banner lines to the log.
		/// </summary>
		private void PSReconnect(bool bStart)
		{
			if(!InvokeRequired)
			{
				int iTime;
				if(bStart)
				{
					Logger.Info("UI", "=====================================================================");
					Logger.Info("UI", "===== 메신저 PS 재접속 대기 타이머 시작");
					Logger.Info("UI", "=====================================================================");
					iTime = 15000;
					Logger.Info("UI", "===== 메신저 PS 재접속 대기 타임["+iTime+"]MSec");
					// The interval is set only when starting; stopping just disables the timer and
					// keeps the last interval.
					m_timerPSReconnect.Interval = iTime;
					m_timerPSReconnect.Enabled = bStart;
				}
				else
				{
					Logger.Info("UI", "==================================================================");
					Logger.Info("UI", "== 메신저 PS 재접속 대기 타이머 중지");
					Logger.Info("UI", "==================================================================");
					m_timerPSReconnect.Enabled = bStart;
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtFrmServerReconnect(PSReconnect), new object[]{bStart});
			}	
		}

		/// <summary>
		/// Same as PSReconnect but drives m_timerCMReconnect.
		/// </summary>
		private void CMReconnect(bool bStart)
		{
			if(!InvokeRequired)
			{
				int iTime;
				if(bStart)
				{
					Logger.Info("UI", "=====================================================================");
					Logger.Info("UI", "===== 메신저 CM 재접속 대기 타이머 시작");
					Logger.Info("UI", "=====================================================================");
					iTime = 15000;
					Logger.Info("UI", "===== 메신저 CM 재접속 대기 타임["+iTime+"]MSec");
					// A retry fires no sooner than 15 seconds after the timer is enabled.
					m_timerCMReconnect.Interval = iTime;
					m_timerCMReconnect.Enabled = bStart;
				}
				else
				{
					Logger.Info("UI", "==================================================================");
					Logger.Info("UI", "== 메신저 CM 재접속 대기 타이머 중지");
					Logger.Info("UI", "==================================================================");
					m_timerCMReconnect.Enabled = bStart;
				}
			}
			else
			{		
				this.BeginInvoke(new m_evtFrmServerReconnect(CMReconnect), new object[]{bStart});
			}	
		}
	}
}
