using System;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// One conference room of a ConferenceListInfo reply, as the conference list shows it.
    /// </summary>
    public class ConferenceItem
    {
        private string m_sId = String.Empty;
        private ConferenceType m_enType;
        private string m_sAddress = String.Empty;
        private int m_nActParticipantNumber;
        private int m_nMaxParticipantNumber;
        private string m_sDisplayName = String.Empty;
        private bool m_bIsSecret;
        private MediaType m_enMediaType;
        private LayoutMode m_enLayoutMode;
        private string m_sLayoutType = String.Empty;

        /// <summary>
        /// sDisplayName is the room's "display" text; sLayoutType the layout name ("lt").
        /// </summary>
        public ConferenceItem(string sId, ConferenceType enType, string sAddress,
            int nActParticipantNumber, int nMaxParticipantNumber, string sDisplayName,
            bool bIsSecret, MediaType enMediaType, LayoutMode enLayoutMode, string sLayoutType)
        {
            m_sId = sId;
            m_enType = enType;
            m_sAddress = sAddress;
            m_nActParticipantNumber = nActParticipantNumber;
            m_nMaxParticipantNumber = nMaxParticipantNumber;
            m_sDisplayName = sDisplayName;
            m_bIsSecret = bIsSecret;
            m_enMediaType = enMediaType;
            m_enLayoutMode = enLayoutMode;
            m_sLayoutType = sLayoutType;
        }

        #region properties
        public string Id
        {
            get { return m_sId; }
        }

        public ConferenceType Type
        {
            get { return m_enType; }
        }

        public string Address
        {
            get { return m_sAddress; }
        }

        public int ActParticipantNumber
        {
            get { return m_nActParticipantNumber; }
        }

        public int MaxParticipantNumber
        {
            get { return m_nMaxParticipantNumber; }
        }

        public string DisplayName
        {
            get { return m_sDisplayName; }
        }

        public bool IsSecret
        {
            get { return m_bIsSecret; }
        }

        public MediaType MediaType
        {
            get { return m_enMediaType; }
        }

        public string LayoutType
        {
            get { return m_sLayoutType; }
        }
        #endregion
    }
}
