/*
 * Holds the parked calls of one park group and the table rows that show them. Each call is kept
 * three ways: a hashtable keyed by call id, an ordered list, and a list of rows whose Tag points
 * back to the call; AddParkCall and DeleteParkCall keep all three in step. Wait-time thresholds
 * from the AttendantConsoleInfoManager pick a Normal, Alert or Warning icon, shifted to a second
 * icon set for the selected call. FavoriteItem is a plain holder of an id, name, description and
 * address.
 */
using System.Drawing;
using System.Collections;

namespace SmartAttendantConsole.Data
{
	//
	// 주차 그룹에 대한 정보.
	//
	public class ParkGroupItem
	{
		int					m_nGroupId			= -1;
		string				m_sGroupName		= string.Empty;

		// ArrayList to maintain ordered list.
		System.Collections.ArrayList		m_oParkCallList		= null;
		// ArrayList for ListView.
		System.Collections.ArrayList		m_oParkCallRowList	= null;
		// MsgKey/CallId Table.
		System.Collections.Hashtable		m_haParkCallTable	= null;

		// Park list view row image.
		private System.Windows.Forms.ImageList						m_ImgListCallStatus				= null;

		/// <summary>
		/// Supplies the normal and warning wait thresholds and is set through a write-only property
		/// after construction. The status methods log and fall back without it, but
		/// GetCallWaitWarningCount reads it directly, so it must be set first.
		/// </summary>
		private AttendantConsoleInfoManager							m_oAttendantConsoleInfoManager	= null;

		public ParkGroupItem(int nGroupId, string sGroupName)
		{
			m_nGroupId			= nGroupId;
			m_sGroupName		= sGroupName;

			m_oParkCallRowList	= new System.Collections.ArrayList();
			m_oParkCallList		= new System.Collections.ArrayList();
			m_haParkCallTable	= new System.Collections.Hashtable();
		}
		/// <summary>
		/// Empties all three collections together so lookups, order and rows stay consistent; id,
		/// name, image list and manager are kept.
		/// </summary>
		public void Clear()
		{
			m_haParkCallTable.Clear();
			m_oParkCallList.Clear();
			m_oParkCallRowList.Clear();
		}
		public int GroupId
		{
			set  { m_nGroupId		= value;}
			get	 { return m_nGroupId;	}
		}
		public string GroupName
		{
			set  { m_sGroupName		= value;}
			get	 { return m_sGroupName;	}
		}
		public System.Collections.ArrayList ParkCallRowList
		{
			get { return m_oParkCallRowList;}
		}
		public System.Collections.ArrayList ParkCallList
		{
			get { return m_oParkCallList;}
		}
		public bool IsContainParkCall(int sCallId)
		{
			if(m_haParkCallTable.ContainsKey(sCallId))
				return true;

			return false;
		}
		public System.Windows.Forms.ImageList ParkCallStatusImageList
		{
			get { return m_ImgListCallStatus;}
			set { m_ImgListCallStatus = value;}
		}
		public AttendantConsoleInfoManager AttendantConsoleInfoManager
		{
			set { m_oAttendantConsoleInfoManager = value;}
		}
		public ParkCallItem GetParkCall(int sCallId)
		{
			if(m_haParkCallTable.ContainsKey(sCallId))
				return (ParkCallItem)m_haParkCallTable[sCallId];			

			return null;
		}
		/// <summary>
		/// Registers the call under its CallId in the table and ordered list, then builds its row.
		/// A duplicate id is only logged and returns null, so a null result means no row was added.
		/// </summary>
		public XPTable.Models.Row AddParkCall(CallIndicationItem oCallIndicationItem)
		{
			string sCallType	= oCallIndicationItem.CallType.ToString();
			ParkCallItem	oParkCallItem = new ParkCallItem(oCallIndicationItem.CallId, oCallIndicationItem.CallerFirstName, oCallIndicationItem.CallerLastName, oCallIndicationItem.CallerAddress, oCallIndicationItem);

			XPTable.Models.Row   oRow	   = null;

			if(!m_haParkCallTable.ContainsKey(oCallIndicationItem.CallId))
			{
				m_haParkCallTable.Add(oCallIndicationItem.CallId, oParkCallItem);
				m_oParkCallList.Add(oParkCallItem);
				oRow = AddParkCallRow(oParkCallItem);
			}
			else
				Logger.Warn("UI", "Alreay Exist Call["+oCallIndicationItem.CallId+"] in QueueCallTable, Skip Add Queue Call");

			return oRow;
		}
		/// <summary>
		/// Removes the call from the table and ordered list, then scans the rows for the one whose
		/// tagged item has this id and drops it. Returns that row so the caller can take it off the
		/// view, or null when the id was not parked.
		/// </summary>
		public XPTable.Models.Row DeleteParkCall(int sCallId)
		{
			ParkCallItem	oParkCallItem = null;
			XPTable.Models.Row   oRow	   = null;

			if(m_haParkCallTable.ContainsKey(sCallId))
			{
				oParkCallItem = (ParkCallItem)m_haParkCallTable[sCallId];

				m_oParkCallList.Remove(oParkCallItem);
				m_haParkCallTable.Remove(sCallId);

				for(int i = 0; i < m_oParkCallRowList.Count; i++)
				{
					XPTable.Models.Row oCurRow = (XPTable.Models.Row)m_oParkCallRowList[i];
					oParkCallItem = (ParkCallItem)oCurRow.Tag;
					
					if(oParkCallItem.CallId == sCallId)
					{
						oRow = oCurRow;
						m_oParkCallRowList.Remove(oRow);
						break;
					}
				}
			}
			return oRow;
		}
		/// <summary>
		/// Builds three cells: name with status icon, address, and wait time; cells 0 and 2 are
		/// rewritten later by ChangeStatusIcon. The icon index is the bare status value with no
		/// selection offset, and m_ImgListCallStatus must already be set.
		/// </summary>
		public XPTable.Models.Row AddParkCallRow(ParkCallItem oParkCallItem)
		{
			XPTable.Models.Row   oRow	   = null;

			oRow = new XPTable.Models.Row();
         
			XPTable.Models.Cell oCell	   = null;

			string name = string.Empty;
			// Korean culture puts the last name first with no space; other cultures use first
			// name, a space, then last name.
			if (GlobalizationManager.GetCultureInfo().Name == "ko-KR")
			{
				name = oParkCallItem.LastName + oParkCallItem.FirstName;
			}
			else
			{
				name = oParkCallItem.FirstName + " " + oParkCallItem.LastName;
			}
			oCell = new XPTable.Models.Cell(name, m_ImgListCallStatus.Images[(int)GetWaitCallSatus(oParkCallItem.WaitElapseTime)]);
			oRow.Cells.Add(oCell);
			
			oCell = new XPTable.Models.Cell(oParkCallItem.Address);
			oRow.Cells.Add(oCell);

			oCell = new XPTable.Models.Cell(oParkCallItem.WaitElapseTime.ToString());
			oRow.Cells.Add(oCell);


			// Links the row to its call; deletion, counting and icon updates all read this tag.
			oRow.Tag = oParkCallItem;

			m_oParkCallRowList.Add(oRow);
			
			return oRow;
		}
		/// <summary>
		/// Counts rows whose wait is at or above the warning time.
		/// </summary>
		public int GetCallWaitWarningCount()
		{
			int						nWarningCount		 = 0;
			ParkCallItem	oParkCallItem = null;
			XPTable.Models.Row				oRow				  = null;

			for(int i = 0; i < m_oParkCallRowList.Count; i++)
			{
				oRow = (XPTable.Models.Row)m_oParkCallRowList[i];
				oParkCallItem = (ParkCallItem)oRow.Tag;
				long elapseTime	  = oParkCallItem.WaitElapseTime;

				if(elapseTime >= m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime)
					nWarningCount++;
			}

			return nWarningCount;

		}
		/// <summary>
		/// Clears the selection flag on every call, sets it on the matching one if present, then
		/// redraws so that call shows the offset icon. An unknown id leaves nothing selected.
		/// </summary>
		public void SelectParkCall(int sCallId)
		{
			ParkCallItem		oParkCallItem = null;

			for(int i = 0; i < m_oParkCallList.Count; i++)
			{
				oParkCallItem = (ParkCallItem)m_oParkCallList[i];
				oParkCallItem.IsSelect = false;
			}
			
			if(m_haParkCallTable.ContainsKey(sCallId))
			{
				oParkCallItem = (ParkCallItem)m_haParkCallTable[sCallId];
				oParkCallItem.IsSelect = true;
			}

			DisplayParkCallStatus();
		}
		/// <summary>
		/// Recomputes each row's band from its current wait and passes it to ChangeStatusIcon,
		/// which also refreshes the wait cell. Without a manager it logs and leaves rows unchanged.
		/// </summary>
		public void DisplayParkCallStatus()
		{
			if(m_oAttendantConsoleInfoManager == null)
			{
				Logger.Info("UI", "Attendant Info Manager 정보가 존재하지 않습니다.");
				return;
			}

			ParkCallItem	oParkCallItem = null;
			XPTable.Models.Row				oRow				= null;

			for(int i = 0; i < m_oParkCallRowList.Count; i++)
			{
				oRow = (XPTable.Models.Row)m_oParkCallRowList[i];
				oParkCallItem = (ParkCallItem)oRow.Tag;
				long elapseTime = oParkCallItem.WaitElapseTime;

				// Bands: at or below the normal time is Normal, strictly between the normal and
				// warning times is Alert, and at or above the warning time is Warning. With normal
				// 30 and warning 90, waits of 30, 75 and 90 give Normal, Alert and Warning.
				if(elapseTime <= m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime)
				{
					ChangeStatusIcon(oRow, ParkCallStatus.Normal);
				}
				else if(elapseTime > m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime && elapseTime < m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime)
				{
					ChangeStatusIcon(oRow, ParkCallStatus.Alert);
				}
				else if(elapseTime >= m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime)
				{
					ChangeStatusIcon(oRow, ParkCallStatus.Warning);
				}
			}
		}
		/// <summary>
		/// Same bands for a single wait value; with no manager it logs and reports Normal.
		/// </summary>
		public ParkCallStatus GetWaitCallSatus(int nWaitTime)
		{
			if(m_oAttendantConsoleInfoManager == null)
			{
				Logger.Info("UI", "Attendant Info Manager 정보가 존재하지 않습니다.");
				return ParkCallStatus.Normal;
			}

			if(nWaitTime <= m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime)
			{
				return ParkCallStatus.Normal;
			}
			else if(nWaitTime > m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime && nWaitTime < m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime)
			{
				return ParkCallStatus.Alert;
			}
			else if(nWaitTime >= m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime)
			{
				return ParkCallStatus.Warning;
			}

			return ParkCallStatus.Normal;
		}
		/// <summary>
		/// Stores the status on the call and sets cell 0 to image nImgOffset + (int)enStatus; a
		/// selected call in Alert uses index 3 + (int)Alert. Cell 2 is refreshed whatever the
		/// status.
		/// </summary>
		public void ChangeStatusIcon(XPTable.Models.Row oRow, ParkCallStatus enStatus)
		{
			ParkCallItem oParkCallItem = (ParkCallItem)oRow.Tag;
			int			nImgOffset	 = 0;

			if(oParkCallItem.IsSelect)
				nImgOffset = 3;

			if(enStatus == ParkCallStatus.Normal)
			{
				oParkCallItem.CallStatus= enStatus; 
				oRow.Cells[0].Image = m_ImgListCallStatus.Images[nImgOffset + (int)enStatus];			
			}
			else if(enStatus == ParkCallStatus.Alert)
			{
				oParkCallItem.CallStatus= enStatus; 
				oRow.Cells[0].Image = m_ImgListCallStatus.Images[nImgOffset + (int)enStatus];
			}
			else if(enStatus == ParkCallStatus.Warning)
			{
				oParkCallItem.CallStatus= enStatus; 
				oRow.Cells[0].Image = m_ImgListCallStatus.Images[nImgOffset + (int)enStatus];
			}

			oRow.Cells[2].Text	   = oParkCallItem.WaitElapseTime.ToString();
		}
	}

	public class FavoriteItem
	{
		string		m_sName					= string.Empty;
		string		m_sDesc					= string.Empty;
		string		m_sAddress				= string.Empty;
		int			m_nId					= -1;

		public FavoriteItem(int nId, string sName, string sDesc, string sAddress)
		{
			m_nId			= nId;
			m_sAddress		= sAddress;
			m_sName			= sName;
			m_sDesc			= sDesc;
		}
		public int Id
		{
			set { m_nId = value;}
			get { return m_nId;}
		}
		public string Name
		{
			set { m_sName = value;}
			get { return m_sName;}
		}
		public string Description
		{
			set { m_sDesc = value;}
			get { return m_sDesc;}
		}
		public string Address
		{
			set { m_sAddress = value;}
			get { return m_sAddress;}
		}

	}
}
