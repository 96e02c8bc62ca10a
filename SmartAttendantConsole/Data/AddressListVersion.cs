/*
 * Holds a mutable triple of a string id, a ListTypes value and an integer version; the constructor
 * sets all three together, and each can be replaced later through its property without any checks.
 */
using System;



using XPTable.Models;
using XPTable.Events;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// AddressVersionInfo에 대한 요약 설명입니다.
    /// </summary>
    public class AddressListVersion
    {
        // 생성
        public AddressListVersion(string sId, ListTypes enType, int nVersion)
        {
            this.m_sId = sId;
            this.m_enListType = enType;
            this.m_nVersion = nVersion;
        }

        // Id
        public string Id
        {
            get { return this.m_sId; }
            set { this.m_sId = value; }
        }

        // ListType 
        public ListTypes ListType
        {
            get { return this.m_enListType; }
            set { this.m_enListType = value; }
        }

        // Version.
        public int Version
        {
            get { return this.m_nVersion; }
            set { this.m_nVersion = value; }
        }

        private ListTypes m_enListType;
        private int m_nVersion;
        /// <summary>
        /// The empty-string initializer never survives construction, since the only constructor
        /// overwrites it, so an id passed in as null stays null.
        /// </summary>
        private string m_sId = string.Empty;
    }
}
