/*
 * Keeps the attendant console's waiting-call queue in three linked stores: a full list of
 * QueueCallItem objects, a list of XPTable Row objects built for display, and a Hashtable keyed by
 * call id that marks which items already have a row. Calls arrive either one at a time through
 * AddQueueCall, which builds the row immediately, or in pages through AddQueueCallList, whose
 * items get rows only when GetComposedQueueCallList is called afterwards. Each Row carries its
 * QueueCallItem in Tag, so filtering, longest-wait lookup, selection and deletion all read the
 * item back from the row. Wait-time thresholds come from AttendantConsoleInfoManager, which sets
 * each row's status, wait and type icons from the image lists given to the constructor.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using SmartAttendantConsole;
using SmartAttendantConsole.SELDALIO;
using XPTable.Models;


namespace SmartAttendantConsole.Data
{

	/// <summary>
	/// Queue에 대기중인 Call 목록을 다루는 Class이다.
	/// </summary>
	public class QueueCallListManager 
	{
		#region Member Variable 

		#region 상수

		// 전체 페이지
		protected int m_nTotalPage = 1;
		// 현재 페이지 
		protected int m_nCurrPage = 1;

		#endregion // 상수

		#region Data Member
		
		// 전체 호 목록
		private ArrayList				m_oQueueCallList;
		// 기본창에 표시될 호 list
		private ArrayList				m_oQueueCallRowList;
		// 전체 호를 HashTable로 관리
		private Hashtable				m_haQueueCallTable;
		// call status에 대한 이미지를 다루는 ImageList
		private ImageList				m_ImgListCallStatus;
		// call type에 대한 이미지를 다루는 ImageList
		private ImageList				m_ImgListCallType;
		// wait time에 대한 이미지를 다루는 ImageList
		private ImageList				m_ImgListWaitTime;
		// 내부/ 외부 타입
		private QueueViewType			m_enQueueViewType;
		// 콘솔 정보 관리자 Class
		private AttendantConsoleInfoManager	m_oAttendantConsoleInfoManager;

		#endregion // Data Member

		#endregion


		#region Public Prop

		public int CurrentPage 
		{
			get
			{
				return m_nCurrPage;
			}
		}

		public int TotalPage
		{
			get
			{
				return m_nTotalPage;
			}
		}

		/// <summary>
		/// True when the current page equals the total page; after construction or Clear both are
		/// 1, so this is true until AddQueueCallList stores other page numbers.
		/// </summary>
		public bool Filled
		{
			get
			{
				if(m_nCurrPage==m_nTotalPage)
				{
					return true;
				}
				return false;
			}
		}

		#endregion // Public Prop


		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="oImgListCallStatus"> imagelist for queuecall status </param>
		/// <param name="oImgListCallType"> imagelist for queue call type </param>
		/// <param name="oImgListWaitTime"> imagelist for queuecall waiting time </param>
		public QueueCallListManager(AttendantConsoleInfoManager oAttendantConsoleInfoManager, ImageList oImgListCallStatus, 
										ImageList oImgListCallType, ImageList oImgListWaitTime)
		{
			m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;

			m_ImgListCallStatus = oImgListCallStatus;
			m_ImgListCallType = oImgListCallType;
			m_ImgListWaitTime = oImgListWaitTime;
			// All three stores start empty; the view type keeps its default value,
			// QueueViewType.All, until it is set.
			m_oQueueCallList = new ArrayList();
			m_oQueueCallRowList = new ArrayList ();
			m_haQueueCallTable = new Hashtable();

		}

		/// <summary>
		/// list 및 hashTable를 Clear한다.
		/// </summary>
		public void Clear()
		{
			// Resets the page counters and empties all three stores together, so no row or table
			// entry is left pointing at a removed item.
			m_nTotalPage = 1;
			m_nCurrPage = 1;
			m_haQueueCallTable.Clear();
			m_oQueueCallList.Clear();
			m_oQueueCallRowList.Clear();
		}


		/// <summary>
		/// 현재 보여지는 QueueCall정보(List)를 return한다.
		/// </summary>
		public ArrayList QueueCallRowList
		{
			get
			{
				return (m_oQueueCallRowList);
			}
		}

		
		public ArrayList QueueCallList
		{
			get
			{
				return (m_oQueueCallList);
			}
		}


		/// <summary>
		/// 딕셔네리
		/// </summary>
		public bool IsContainQueueCall(int sCallId)
		{
			// A call id enters the table only through AddQueueCallRow, together with its row, so
			// this is true only for calls that have a display row, not for paged items still
			// waiting to be composed.
			if (m_haQueueCallTable.ContainsKey(sCallId))
			{
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// 현재 보여지는 QueueCall Type에 해당하는 구분.
		/// </summary>
		public QueueViewType QueueViewType
		{
			get
			{
				return (m_enQueueViewType);
			}
			set
			{
				m_enQueueViewType = value;
			}
		}


		/// <summary>
		/// ImageList 프로퍼티.
		/// </summary>
		public ImageList QueueCallStatusImageList
		{
			set
			{
				m_ImgListCallStatus = value;
			}
			get
			{
				return (m_ImgListCallStatus);
			}
		}


		/// <summary> 
		/// AttendantConsoInfoManager 프로퍼티. [Write Only]
		/// </summary>
		public AttendantConsoleInfoManager AttendantConsoleInfoManager
		{
			set
			{
				m_oAttendantConsoleInfoManager = value;
			}
		}
		

		/// <summary>
		/// CallId를 지정하여 해당하는 QueueCall을 Return한다.
		/// </summary>
		public QueueCallItem GetQueueCall(int sCallId)
		{
			if (m_haQueueCallTable.ContainsKey(sCallId))
			{
				return (QueueCallItem)m_haQueueCallTable[sCallId];
			}
			return null;

		}

		/// <summary>
		/// Queue Call을 Wait Queue List에 추가한다.
		/// </summary>
		/// <param name="oCallIndicationItem">CallIndication에 대한 내용</param>
		public Row AddQueueCall(CallIndicationItem oCallIndicationItem)
		{
			// Any CallType other than External is queued as Internal.
			QueueCallType enQueueCallType = QueueCallType.Internal;
			if (oCallIndicationItem.CallType == CallType.External)
			{
				enQueueCallType = QueueCallType.External;
			}
			QueueCallItem oQueueCallItem = new QueueCallItem(oCallIndicationItem.CallId, oCallIndicationItem.CallerFirstName,
											oCallIndicationItem.CallerLastName, oCallIndicationItem.CallerAddress, enQueueCallType, oCallIndicationItem);

			Row oRow = null;
			// The table decides duplicates, so an id that already has a row is only logged and
			// null is returned.
			if (!m_haQueueCallTable.ContainsKey(oCallIndicationItem.CallId))
			{
				// 최근 전체 리스트에 추가한다.
				m_oQueueCallList.Add(oQueueCallItem);
				// AddQueueCallRow checks Contains before adding the item again, so the item added
				// just above is not listed twice.
				oRow = AddQueueCallRow(oQueueCallItem);

				// 모니터링 창 하단에 디스플레이 되는 QuedCall리스트가  Internal에 해당하는지, External에 해당하는 것인지를 판단.
				if (m_enQueueViewType != QueueViewType.All)
				{
					// The row has already been added to the row list and the table here; the view
					// filter only decides whether the new row is handed back to the caller.
					if (m_enQueueViewType == QueueViewType.Internal)
					{
						if (oQueueCallItem.CallType != QueueCallType.Internal)
						{
							Logger.Info("UI", "Skip Add Queue List, Call Type is not internal");
							oRow = null;
						}
					}
					else if (m_enQueueViewType == QueueViewType.External)
					{
						if (oQueueCallItem.CallType != QueueCallType.External)
						{
							Logger.Info("UI", "Skip Add Queue List, Call Type is not external");
							oRow = null;
						}
					}
				}
			}
			else
			{
				// 이미 추가된 전체 대기 목록에 존재하는 경우.
				Logger.Warn("UI", "Alreay Exist Call["+oCallIndicationItem.CallId+"] in QueueCallTable, Skip Add Queue Call");
			}

			// Null means either a duplicate id or a call whose type the current view hides.
			return (oRow);
		}
	

		/// <summary>
		/// 종료된 호를 삭제한다
		/// </summary>
		public Row DeleteQueueCall(int sCallId)
		{
			// 전체 호 리스트에서 종료된 호 제거.
			m_haQueueCallTable.Remove(sCallId);
			QueueCallItem oQueueCallItem = null;
			// Removes every entry with this id from the full list; i is stepped back because
			// RemoveAt shifts the next entry into the current index.
			for (int i = 0; i < m_oQueueCallList.Count; i++)
			{
				oQueueCallItem = (QueueCallItem) m_oQueueCallList[i];
				if (oQueueCallItem.CallId == sCallId)
				{
					m_oQueueCallList.Remove(oQueueCallItem);
					i--;
				}
			}
						
			Row oRow = null;
			// Only the first row with this id is removed, and it is returned (or null when no row
			// matched) so it can also be taken off the display.
			for (int i = 0; i < m_oQueueCallRowList.Count; i++)
			{
				Row oCurRow = (Row) m_oQueueCallRowList[i];
				oQueueCallItem = (QueueCallItem) oCurRow.Tag;
				if (oQueueCallItem.CallId == sCallId)
				{
					oRow = oCurRow;
					m_oQueueCallRowList.Remove(oRow);
					break;
				}
			}
			return oRow;
		}

		/// <summary>
		/// Wait Queue에 호를 추가한다.
		/// </summary>
		public Row AddQueueCallRow(QueueCallItem oQueueCallItem)
		{
			Row				oRow = null;
			Cell			oCell = null;

			oRow = new Row();

			string		sName = "";

			// With last name "A", first name "B" and address "100", ko-KR gives "AB(100)" and
			// other cultures give "A B(100)".
			if(GlobalizationManager.GetCultureInfo().Name == "ko-KR")
			{
				sName = oQueueCallItem.LastName +oQueueCallItem.FirstName + "(" +oQueueCallItem.Address + ")" ;
			}
			else
			{
				sName = oQueueCallItem.LastName + " " + oQueueCallItem.FirstName + "(" +oQueueCallItem.Address + ")" ;
			}

			// The cell order is fixed: status in cell 0, wait time in cell 1, call type in cell 2,
			// which is the order ChangeStatusIcon writes to.
			oCell = new Cell(sName, m_ImgListCallStatus.Images[(int) GetWaitCallSatus(oQueueCallItem.WaitElapseTime)]); 
			oRow.Cells.Add(oCell);

			oCell = new Cell("", m_ImgListWaitTime.Images[0]);
			oRow.Cells.Add(oCell);
			oCell = new Cell("", m_ImgListCallType.Images[(int) oQueueCallItem.CallType]); 
			oRow.Cells.Add(oCell);

			// Tag links the row back to its item; filtering, deletion and icon updates all cast
			// Tag to QueueCallItem.
			oRow.Tag = oQueueCallItem;
			m_oQueueCallRowList.Add(oRow);

			// Control들은 현재 보여지는 리스트, 여기서는 전체 호에 대한 정보 관리
			if (!m_oQueueCallList.Contains(oQueueCallItem))
			{
				m_oQueueCallList.Add(oQueueCallItem);
			}
			// Hashtable.Add throws when the key is already present, so callers check the table
			// before calling this method.
			m_haQueueCallTable.Add(oQueueCallItem.CallId,  oQueueCallItem);

			return oRow;
		}


		/// <summary>
		/// 서버로부터 QueueCall List를 얻어온 경우 호출
		/// </summary>
		public void AddQueueCallList(ArrayList oPresenceList, int nCurrPage, int nTotalPage)
		{
			// Items are appended without rows or table entries; they must be QueueCallItem
			// objects, since GetComposedQueueCallList casts each one.
			for (int i = 0; i < oPresenceList.Count; i++)
			{
				m_oQueueCallList.Add(oPresenceList[i]);
			}
			m_nCurrPage		= nCurrPage;
			m_nTotalPage	= nTotalPage;
		}

		/// <summary>
		/// 추가된 QueueCall을 화면에 다시 뿌린다.
		/// </summary>
		public ArrayList GetComposedQueueCallList()
		{
			QueueCallItem oQueueCallItem = null;
			for (int i = 0; i < m_oQueueCallList.Count; i++)
			{
				oQueueCallItem = (QueueCallItem) m_oQueueCallList[i];
				// Builds rows only for items not yet in the table, so calling this again does not
				// duplicate rows.
				if (!m_haQueueCallTable.ContainsKey(oQueueCallItem.CallId))
				{
					AddQueueCallRow(oQueueCallItem);
				}
			}
			return m_oQueueCallRowList;
		}


		/// <summary>
		/// QueueCall List가 추가된 이후 QueueCallLisst를 넘겨준다.
		/// </summary>
		public ArrayList GetComposedQueueCallComplatedList()
		{
			return m_oQueueCallRowList;
		}


		public ArrayList GetQueueCallListByCallType(QueueViewType enQueueViewType)
		{
			// The chosen view type is kept and later decides whether AddQueueCall returns new
			// rows.
			m_enQueueViewType = enQueueViewType;
			if (enQueueViewType == QueueViewType.All)
			{
				// For All the live row list itself is returned rather than a filtered copy.
				return m_oQueueCallRowList;
			}

			ArrayList oList = new ArrayList();
			QueueCallItem oQueueCallItem = null;
			Row oRow = null;
			for (int i = 0; i < m_oQueueCallRowList.Count; i++)
			{
				oRow = (Row) m_oQueueCallRowList[i];
				oQueueCallItem = (QueueCallItem) oRow.Tag;
				if (enQueueViewType == QueueViewType.Internal)
				{
					if (oQueueCallItem.CallType == QueueCallType.Internal)
					{
						oList.Add(oRow);
					}
				}
				else
				{
					if (oQueueCallItem.CallType == QueueCallType.External)
					{
						oList.Add(oRow);
					}
				}
			}

			return (oList);

		}


		public QueueCallItem GetLonggestWaitCall()
		{
			QueueCallItem oRetQueueCallItem = null;
			QueueCallItem oQueueCallItem = null;
			Row oRow = null;
			int nWaitTime = 0;
			// Looks only at items that have rows; with no rows it returns null, and on equal wait
			// times the earlier row is kept because the comparison is strict.
			for (int i = 0; i < m_oQueueCallRowList.Count; i++)
			{
				oRow = (Row) m_oQueueCallRowList[i];
				oQueueCallItem = (QueueCallItem) oRow.Tag;
				nWaitTime = oQueueCallItem.WaitElapseTime;
				if (oRetQueueCallItem == null)
				{
					oRetQueueCallItem = oQueueCallItem;
				}
				else
				{
					if (oRetQueueCallItem.WaitElapseTime < oQueueCallItem.WaitElapseTime)
					{
						oRetQueueCallItem = oQueueCallItem;
					}

				}
			}

			return (oRetQueueCallItem);
		}
		

		# region  display condition of calls

		/// <summary>
		/// Queue Call을 Highlight 색상으로 변경한다.
		/// </summary>
		public void SelectQueueCall(QueueCallItem oSelectQueueCallItem, bool isSelect)
		{
			if(m_oAttendantConsoleInfoManager == null)
			{
				Logger.Info("UI", "Attendant Info Manager 정보가 존재하지 않습니다.");
				return;
			}

			QueueCallItem oQueueCallItem = null;
			// Clears the selection flag on every item in the full list first, so at most one item
			// stays selected.
			for (int i = 0; i < m_oQueueCallList.Count; i++)
			{
				oQueueCallItem = (QueueCallItem) m_oQueueCallList[i];
				oQueueCallItem.isSelect = false;

			}
			
			if (isSelect)
			{
				if (oSelectQueueCallItem != null)
				{
					oSelectQueueCallItem.isSelect = true;
				}
			} 

			// Redraws every row so the new selection flags take effect through ChangeStatusIcon.
			DisplayQueueAllCallStatus();
		}


		/// <summary>
		/// 전체 Queue호의 상태를 화면에 표시한다.
		/// </summary>
		public void DisplayQueueAllCallStatus()
		{
			if(m_oAttendantConsoleInfoManager == null)
			{
				Logger.Info("UI", "Attendant Info Manager 정보가 존재하지 않습니다.");
				return;
			}

			QueueCallItem oQueueCallItem = null;
			Row oRow = null;
			for (int i = 0; i < m_oQueueCallRowList.Count; i++)
			{
				oRow = (Row) m_oQueueCallRowList[i];
				oQueueCallItem = (QueueCallItem) oRow.Tag;

				// Normal up to the normal limit, alert above it and below the warning limit,
				// warning from the warning limit on.
				int nWaitTime = oQueueCallItem.WaitElapseTime;

				// 전화가 얼마동안 대기해 있었는가에 따라 call status에 대한 아이콘 변경
				if (nWaitTime <= m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime)
				{
					ChangeStatusIcon(oRow, QueueCallStatus.Normal);
				}
				else if ((nWaitTime > m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime) && (nWaitTime < m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime))
				{
					ChangeStatusIcon(oRow, QueueCallStatus.Alert);
				}
				else if (nWaitTime >= m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime)
				{
					ChangeStatusIcon(oRow, QueueCallStatus.Warning);
				}
			}
		}

		/// <summary>
		/// 얼마만큼의 시간동안 대기봐 있었는지 알려준다.
		/// </summary>
		public QueueCallStatus GetWaitCallSatus(int nWaitTime)
		{
			if (m_oAttendantConsoleInfoManager == null)
			{
 				Logger.Info("UI", "Attendant Info Manager 정보가 존재하지 않습니다.");
				return QueueCallStatus.Normal;
			}

			// With limits Normal 30, Alert 60 and Warning 90: 30 gives Normal, 45 and 75 Alert,
			// 90 Warning.
			if (nWaitTime <= m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime)
			{
				return QueueCallStatus.Normal;
			}
			else if ((nWaitTime > m_oAttendantConsoleInfoManager.QueueCallWaitNormalTime) && (nWaitTime < m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime))
			{
				return QueueCallStatus.Alert;
			}
			else if (nWaitTime >= m_oAttendantConsoleInfoManager.QueueCallWaitWarningTime)
			{
				return QueueCallStatus.Warning;
			} 
			else
			{
				return QueueCallStatus.Normal;
			}

		}


		/// <summary>
		/// 화면에 디스플레이되는 콜의 상태를 변경한다
		/// </summary>
		public void ChangeStatusIcon(Row oRow, QueueCallStatus enStatus)
		{
			QueueCallItem oQueueCallItem = (QueueCallItem) oRow.Tag;

			int nPlusIndex = 0;
			int nWaitImageIndex = 0;
			int nPlusIndexForTypeImage = 0;

			// A selected item reads its icons from shifted positions: status index plus 3, wait
			// image index plus 26, call type index plus 2.
			if (oQueueCallItem.isSelect)
			{
				nPlusIndex = 3;
				nWaitImageIndex = 26;
				nPlusIndexForTypeImage = 2; 
			}

			int nTime = oQueueCallItem.WaitElapseTime;

			int nWaitImageIndexMeasure = 0;
			// Below 65 seconds the index steps every 5 seconds, e.g. 30 gives 6; from 65 on it is
			// 12 plus whole minutes, e.g. 125 gives 14.
			if (nTime < 65)
			{
				nWaitImageIndexMeasure = nTime / 5;
			}
			else
			{
				nWaitImageIndexMeasure = 12 + (nTime / 60);
				
			}

			// From 840 seconds on, 12 + nTime / 60 exceeds 25, and the index is set to 5.
			if(nWaitImageIndexMeasure> 25)
			{
				nWaitImageIndexMeasure = 5;
			}

				// In every status branch both images are rewritten; the status is stored on the
				// item only when it differs from the saved one.
				if (enStatus == QueueCallStatus.Normal)
				{
					if (oQueueCallItem.CallStatus != enStatus)
					{
						oQueueCallItem.CallStatus = enStatus;
						oRow.Cells[0].Image = m_ImgListCallStatus.Images[nPlusIndex + (int) enStatus];
						oRow.Cells[1].Image = m_ImgListWaitTime.Images[nWaitImageIndex + nWaitImageIndexMeasure]; 
					}
					else
					{
						oRow.Cells[0].Image = m_ImgListCallStatus.Images[nPlusIndex + (int) enStatus];
						oRow.Cells[1].Image = m_ImgListWaitTime.Images[nWaitImageIndex + nWaitImageIndexMeasure]; 
					}
				}
				else if (enStatus == QueueCallStatus.Alert)
				{
					if (oQueueCallItem.CallStatus != enStatus)
					{
						oQueueCallItem.CallStatus = enStatus;
						oRow.Cells[0].Image = m_ImgListCallStatus.Images[nPlusIndex + (int) enStatus];
						oRow.Cells[1].Image = m_ImgListWaitTime.Images[nWaitImageIndex + nWaitImageIndexMeasure]; 
					}
					else
					{
						oRow.Cells[0].Image = m_ImgListCallStatus.Images[nPlusIndex + (int) enStatus];
						oRow.Cells[1].Image = m_ImgListWaitTime.Images[nWaitImageIndex + nWaitImageIndexMeasure]; 
					}
				}
				else if (enStatus == QueueCallStatus.Warning)
				{
					if (oQueueCallItem.CallStatus != enStatus)
					{
						oQueueCallItem.CallStatus = enStatus;
						oRow.Cells[0].Image = m_ImgListCallStatus.Images[nPlusIndex + (int) enStatus];
						oRow.Cells[1].Image = m_ImgListWaitTime.Images[nWaitImageIndex + nWaitImageIndexMeasure]; 
					}
					else
					{
						oRow.Cells[0].Image = m_ImgListCallStatus.Images[nPlusIndex + (int) enStatus];
						oRow.Cells[1].Image = m_ImgListWaitTime.Images[nWaitImageIndex + nWaitImageIndexMeasure]; 
					}
				}
			
			// The type icon is rewritten on each call so the selection offset is applied or
			// removed.
			oRow.Cells[2].Image = m_ImgListCallType.Images[nPlusIndexForTypeImage + (int) oQueueCallItem.CallType];
		}

		# endregion // display condition of calls 

	}
}
