/*
 * Pairs a source group id with a NodeInfo so the two travel together as one object; the
 * constructor sets both, and either can be replaced later through its property with no checks.
 */
using System;
using System.Drawing.Drawing2D;


namespace SmartAttendantConsole.Data
{
    public class NodeDragDropData
    {
        
        public NodeDragDropData(string sSrcGroupId,NodeInfo oSrcNodeInfo)
        {
            m_sSrcGroupId = sSrcGroupId;
            m_oSrcNodeInfo = oSrcNodeInfo;
        }
        
        /// <summary>
        /// 이동하거나 복사해옴에 따라서 부모그룹 Id가 보내짐. 
        /// </summary>

        public string SourceGroupId
        {
            set
            {
                m_sSrcGroupId = value;
            }
            
            get
            {
                return m_sSrcGroupId;
            }
        }
        
        public NodeInfo SourceNodeInfo
        {
            set
            {
                m_oSrcNodeInfo = value;
            }
            
            get
            {
                return m_oSrcNodeInfo;
            }
        }
        
        

        private NodeInfo m_oSrcNodeInfo;

        /// <summary>
        /// The String.Empty default is always overwritten by the sole constructor, so a null group
        /// id passed in is kept as null.
        /// </summary>
        private string m_sSrcGroupId = String.Empty;
    }
}
