using System;
using System.Net.Sockets;
using System.Collections;

using System.Windows.Forms;

using SmartAttendantConsole.SELDALIO;


namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// TerminalSoftkeyGroups에 대한 요약 설명입니다.
    /// </summary>
    //
    // 단말유형별 Softkey 그룹 목록을 가짐.
    [Serializable()]
    public class TerminalSoftkeyGroups
    {
        /// <summary>
        /// The list starts empty. The setter below accepts any value, null included.
        /// </summary>
        public TerminalSoftkeyGroups()
        {
            this.m_oSoftKeyGroupList = new ArrayList();
        }

        /// <summary>
        /// 단말유형.
        /// </summary>
        public DeviceType DeviceType
        {
            get
            {
                return this.m_enDeviceType;
            }

            set
            {
                this.m_enDeviceType = value;
            }
        }
        //
        //
        /// <summary>
        /// Softkey 그룹 목록
        /// </summary>
        public ArrayList SoftKeyGroupList
        {
            get
            {
                return this.m_oSoftKeyGroupList;
            }

            // The replacement list is stored as given, without copying or checks.
            set
            {
                this.m_oSoftKeyGroupList = value;
            }
        }

        private DeviceType m_enDeviceType;
        /// <summary>
        /// SoftkeyList가 들어갈 자료구조
        /// </summary>
        private System.Collections.ArrayList m_oSoftKeyGroupList;
    }
}
