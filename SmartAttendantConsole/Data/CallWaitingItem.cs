using System;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// Call waiting on or off for one address. Enable stays false unless set.
    /// </summary>
    public class CallWaitingItem
    {
        private string m_sAddress = String.Empty;
        private bool m_bEnable = false;

        public CallWaitingItem()
        {
        }

        #region properties
        public string Address
        {
            get { return m_sAddress; }
            set { m_sAddress = value; }
        }

        public bool Enable
        {
            get { return m_bEnable; }
            set { m_bEnable = value; }
        }
        #endregion
    }
}
