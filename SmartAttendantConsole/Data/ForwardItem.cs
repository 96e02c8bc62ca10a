using System;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// One call-forward rule of an address: the kind (all, busy, no answer), the destination,
    /// and whether the rule and its forward to voice mail are enabled.
    /// </summary>
    public class ForwardItem
    {
        private ForwardType m_enForwardType;
        private string m_sAddress = String.Empty;
        private bool m_bEnable = false;
        private bool m_bVoiceMailEnable = false;

        public ForwardItem()
        {
        }

        #region properties
        public ForwardType ForwardType
        {
            get { return m_enForwardType; }
            set { m_enForwardType = value; }
        }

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

        public bool VoiceMailEnable
        {
            get { return m_bVoiceMailEnable; }
            set { m_bVoiceMailEnable = value; }
        }
        #endregion
    }
}
