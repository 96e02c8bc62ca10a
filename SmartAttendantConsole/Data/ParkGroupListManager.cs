using System;
using System.Windows.Forms;
using System.Collections;

using XPTable.Models;
using XPTable.Editors;
using XPTable.Renderers;
using XPTable.Events;
using System.Collections.Generic;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// Groups are held three ways: m_oParkGroupList holds groups loaded page by page,
    /// m_oParkGroupRowList holds table rows whose Tag is the ParkGroupItem, and m_haParkGroupTable
    /// is keyed by GroupId. Only AddParkGroupRow fills the row list and the table, so lookups by id
    /// find only groups that already have a row.
    /// </summary>
    class ParkGroupListManager
    {
        protected AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;
        protected Hashtable m_haParkGroupTable;
        protected ArrayList m_oParkGroupList; // List<ParkGroupItem>
        protected ArrayList m_oParkGroupRowList; // List<Row>
        protected int m_nTotalPage = 1;
        protected int m_nCurrPage = 1;
        /// <summary>
        /// -1 means no group is selected.
        /// </summary>
        protected int m_nSelectedGroupId = -1;
        protected ImageList m_ImgListGroupStatus;

        public int CurrentPage
        {
            get { return m_nCurrPage; }
        }
        public int TotalPage
        {
            get { return m_nTotalPage; }
        }
        public Boolean Filled
        {
            get
            {
                // Filled once the last page has been loaded, e.g. page 3 of 3.
                if (m_nCurrPage == m_nTotalPage)
                    return true;
                else
                    return false;
            }
        }

        public ParkGroupListManager(AttendantConsoleInfoManager oAttendantConsoleInfoManager)
        {
            this.m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
            this.m_haParkGroupTable = new Hashtable();
            this.m_oParkGroupList = new ArrayList();
            this.m_oParkGroupRowList = new ArrayList();
        }

        /// <summary>
        /// Paging resets to page 1 of 1. The selected group id and the image list are kept.
        /// </summary>
        public void Clear()
        {
            m_nTotalPage = 1;
            m_nCurrPage = 1;
            m_haParkGroupTable.Clear();
            m_oParkGroupList.Clear();
            m_oParkGroupRowList.Clear();
        }

        /// <summary>
        /// Empties each group's calls but keeps the groups, their rows and the paging state.
        /// </summary>
        public void ClearParkGroupCall()
        {
            ParkGroupItem oParkGroupItem = null;
            Row oUIParkGroupRow = null;

            for (int i = 0; i < m_oParkGroupRowList.Count; i ++)
            {
                oUIParkGroupRow = (Row)m_oParkGroupRowList[i];
                if (oUIParkGroupRow != null)
                {
                    oParkGroupItem = (ParkGroupItem)oUIParkGroupRow.Tag;
                    if (oParkGroupItem != null)
                    {
                        oParkGroupItem.Clear();
                    }
                }
            }
        }

        public int SelectedGroup
        {
            get { return m_nSelectedGroupId; }
            set { m_nSelectedGroupId = value; }
        }
        public ArrayList ParkGroupRowList
        {
            get { return m_oParkGroupRowList; }
        }

        public Boolean IsContainParkGroup(int nGroupId)
        {

            if (m_haParkGroupTable.ContainsKey(nGroupId))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public ParkGroupItem GetParkGroup(int nGroupId)
        {
            if (m_haParkGroupTable.ContainsKey(nGroupId))
            {
                return (ParkGroupItem)m_haParkGroupTable[nGroupId];
            }
            return null;
        }

        public Row AddPakrGroupCall(CallIndicationItem oCallIndicationItem)
        {
            Row oUIParkGroupRow = null;
            int nId = oCallIndicationItem.CalleeId;

            if (m_haParkGroupTable.ContainsKey(nId))
            {
                ParkGroupItem oParkGroupItem = (ParkGroupItem)m_haParkGroupTable[nId];
                oUIParkGroupRow = oParkGroupItem.AddParkCall(oCallIndicationItem);

                // The call stays stored in its group either way. The row is returned only for the
                // selected group, so the caller redraws only the list on screen.
                if (m_nSelectedGroupId != nId)
                { //not update the view, if the group is not selected
                    oUIParkGroupRow = null;
                }
            }
            else
            {
                // A call for a group with no row is dropped, and null is returned.
                Logger.Warn("UI", "Group[" + oCallIndicationItem.CalleeId 
                    + "] is not exist in Park Group Table, Skip Add Park Call");
            }
            return oUIParkGroupRow;
        }

        public Row DeleteParkGroupCall(int nGroupId, int nCallId)
        {
            Row oUIParkGroupRow = null;

            if (m_haParkGroupTable.ContainsKey(nGroupId))
            {
                ParkGroupItem oParkGroupItem = (ParkGroupItem)m_haParkGroupTable[nGroupId];
                oUIParkGroupRow = oParkGroupItem.DeleteParkCall(nCallId);
            }

            return oUIParkGroupRow;
        }

        /// <summary>
        /// Groups are searched in load order, and the search stops at the first one whose
        /// DeleteParkCall returns a row.
        /// </summary>
        public Row DeleteParkGroupCall(int nCallId)
        {
            Row oUIParkGroupRow = null;
            ParkGroupItem oParkGroupItem = null;
            for (int i = 0; i < m_oParkGroupList.Count; i ++)
            {
                oParkGroupItem = (ParkGroupItem)m_oParkGroupList[i];
                oUIParkGroupRow = oParkGroupItem.DeleteParkCall(nCallId);
                if (oUIParkGroupRow != null)
                {
                    break;
                }
            }
            return oUIParkGroupRow;
        }

        public void DeleteParkGroup(int nGroupId)
        {
            m_haParkGroupTable.Remove(nGroupId);
            ParkGroupItem oParkGroupItem;

            for (int i = 0; i < m_oParkGroupList.Count; i++)
            {
                oParkGroupItem = (ParkGroupItem)m_oParkGroupList[i];
                if (oParkGroupItem.GroupId == nGroupId)
                {
                    m_oParkGroupList.Remove(oParkGroupItem);
                }
            }
            for (int i = 0; i < m_oParkGroupRowList.Count; i++)
            {
                oParkGroupItem = (ParkGroupItem)((Row)m_oParkGroupRowList[i]).Tag;
                if (oParkGroupItem.GroupId == nGroupId)
                {
                    m_oParkGroupRowList.RemoveAt(i);
                    // Step back so the row that shifted into slot i after RemoveAt is also
                    // checked.
                    i--;
                }
            }
        }

        /// <summary>
        /// With isSelect false, SelectedGroup is unchanged but the icons still repaint: the
        /// matching group gets image 1 and the rest get image 0. m_ImgListGroupStatus must already
        /// be set by AddParkGroupRow.
        /// </summary>
        public void SelectParkGroup(int nGroupId, Boolean isSelect)
        {
            if (isSelect)
            {
                this.SelectedGroup = nGroupId;
            }

            Row oParkGroupRow = null;
            ParkGroupItem oParkGroupItem = null;
            for (int i = 0; i < m_oParkGroupRowList.Count; i++)
            {
                oParkGroupRow = (Row)m_oParkGroupRowList[i];
                oParkGroupItem = (ParkGroupItem)oParkGroupRow.Tag;
                if (oParkGroupItem.GroupId == nGroupId)
                {
                    oParkGroupRow.Cells[0].Image = m_ImgListGroupStatus.Images[1];
                }
                else
                {
                    oParkGroupRow.Cells[0].Image = m_ImgListGroupStatus.Images[0];
                }
            }
        }

        public void AddParkGroupRow(ImageList oImgListGroupStatus, ImageList oImgListCallStatus, ParkGroupItem oParkGroupItem)
        {
            m_ImgListGroupStatus = oImgListGroupStatus;
            
            Row oRow = null;
            oRow = new Row();
            Cell oCell = new Cell(oParkGroupItem.GroupName, oImgListGroupStatus.Images[0]);
            oRow.Cells.Add(oCell);
            // The warning count comes first and the total parked calls second, so 2 and 5 show
            // "2/5". DisplayGroupStatus rewrites this cell in the same format.
            string sTotalCallWarningCount = oParkGroupItem.GetCallWaitWarningCount() + "/"
                                            + oParkGroupItem.ParkCallList.Count.ToString();
            oCell = new Cell(sTotalCallWarningCount);
            oRow.Cells.Add(oCell);
            oRow.Tag = oParkGroupItem;

            oParkGroupItem.ParkCallStatusImageList = oImgListCallStatus;
            oParkGroupItem.AttendantConsoleInfoManager = m_oAttendantConsoleInfoManager;
            this.m_oParkGroupRowList.Add(oRow);
            // Hashtable.Add throws ArgumentException if the GroupId is already present, so each
            // group can get a row only once between calls to Clear.
            m_haParkGroupTable.Add(oParkGroupItem.GroupId, oParkGroupItem);
        }

        /// <summary>
        /// Groups are appended. The page counters take the latest values given.
        /// </summary>
        public void AddParkGroupList(ArrayList oPresenceList, int nCurrPage, int nTotalPage)
        {
            for (int i = 0; i < oPresenceList.Count; i++)
            {
                this.m_oParkGroupList.Add(oPresenceList[i]);
            }
            m_nCurrPage = nCurrPage;
            m_nTotalPage = nTotalPage;
        }

        /// <summary>
        /// Rows are appended for every loaded group, not only the newest page. Calling this again
        /// without Clear re-adds the same ids and fails in AddParkGroupRow.
        /// </summary>
        public ArrayList GetComposedParkGroupList(ImageList oImgListParkGroupStatus, ImageList oImgListParkCallStatus)
        {
            m_ImgListGroupStatus = oImgListParkGroupStatus;

            ParkGroupItem oParkGroupItem = null;
            for (int i = 0; i < m_oParkGroupList.Count; i ++)
            {
                oParkGroupItem = (ParkGroupItem)m_oParkGroupList[i];
                this.AddParkGroupRow(oImgListParkGroupStatus, oImgListParkCallStatus, oParkGroupItem);
            }
            return m_oParkGroupRowList;
        }

        public ArrayList GetComposedParkGroupComplatedList()
        {
            return m_oParkGroupRowList;
        }

        public void DisplayGroupStatus()
        {
            ParkGroupItem oParkGroupItem = null;
            Row oUIParkGroupRow = null;
            for (int i = 0; i < m_oParkGroupRowList.Count; i ++)
            {
                oUIParkGroupRow = (Row)m_oParkGroupRowList[i];
                if (oUIParkGroupRow != null)
                {
                    oParkGroupItem = (ParkGroupItem)oUIParkGroupRow.Tag;
                    if (oParkGroupItem != null)
                    {
                        string sTotalCallWarningCount = oParkGroupItem.GetCallWaitWarningCount() + "/" 
                                                        + oParkGroupItem.ParkCallList.Count.ToString();
                        oUIParkGroupRow.Cells[1].Text = sTotalCallWarningCount;

                        //Display Park Call Status
                        oParkGroupItem.DisplayParkCallStatus();
                    }
                }
            }
        }

        public void SelectParkGroupCall(int nCallId, Boolean isSelect)
        {
            ParkGroupItem oParkGroupItem = null;
            
            // Only the currently selected group is searched. Nothing happens when no group is
            // selected (-1) or when that group has no row.
            if (m_haParkGroupTable.Contains(m_nSelectedGroupId))
            {
                oParkGroupItem = (ParkGroupItem)m_haParkGroupTable[m_nSelectedGroupId];
                oParkGroupItem.SelectParkCall(nCallId); 
            }
        }
    }
}
