/*
 * Carries one conference participant's state as plain get/set values: name, address, chair flag,
 * user class, media type, audio and video mute, layout mode, layout type and position, whether the
 * party has joined, and the floor flag. The enum types come from the SELDALIO namespace. Three of
 * the four constructors fill only some fields, and the rest keep their defaults. A party built
 * from name and address alone therefore reports false for every flag, 0 for LayoutPosition, null
 * for LayoutType and the zero value of each enum.
 */
using System;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole.Data
{
    public class PartyItem
    {
        private string m_sName = String.Empty;
        private string m_sAddress = String.Empty;
        private bool m_bIsChair = false;

        private ConferenceUserClassType m_enUserClassType;
        private MediaType m_enMediaType;
        private bool m_bIsAudioMute;
        private bool m_bIsVideoMute;
        private LayoutMode m_enLayoutMode;
        private string m_sLayoutType;
        private int m_nLayoutPosition;
        private bool m_bIsJoinConference;
        private bool m_bIsFloor;

        /// <summary>
        /// Name and Address start as empty strings, not null, even when this constructor is used.
        /// </summary>
        public PartyItem()
        {
        }

        public PartyItem(string sName, string sAddress)
        {
            m_sName = sName;
            m_sAddress = sAddress;
        }

        /// <summary>
        /// Sets only identity and the chair flag; media, mute, layout, join and floor values stay
        /// at their defaults until assigned.
        /// </summary>
        public PartyItem(string sName, string sAddress, bool bIsChair)
        {
            m_sName = sName;
            m_sAddress = sAddress;
            m_bIsChair = bIsChair;

        }

        /// <summary>
        /// Only constructor that sets every field; each argument is stored unchanged.
        /// </summary>
        public PartyItem(string sName, string sAddress, bool bIsChair,
            ConferenceUserClassType enUserClassType,
            MediaType enMediaType,
            bool IsAudioMute,
            bool IsVideoMute,
            LayoutMode enLayoutMode,
            string LayoutType,
            int LayoutPosition,
            bool IsJoinConference,
            bool IsFloor)
        {
            m_sName = sName;
            m_sAddress = sAddress;
            m_bIsChair = bIsChair;
            m_enUserClassType = enUserClassType;
            m_enMediaType = enMediaType;
            m_bIsAudioMute = IsAudioMute;
            m_bIsVideoMute = IsVideoMute;
            m_enLayoutMode = enLayoutMode;
            m_sLayoutType = LayoutType;
            m_nLayoutPosition = LayoutPosition;
            m_bIsJoinConference = IsJoinConference;
            m_bIsFloor = IsFloor;
        }
        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string Address
        {
            get { return m_sAddress; }
            set { m_sAddress = value; }
        }

        /// <summary>
        /// Unlike the other flags, this property keeps the b prefix in its public name, so callers
        /// refer to it as bIsChair.
        /// </summary>
        public bool bIsChair
        {
            get { return m_bIsChair; }
            set { m_bIsChair = value; }
        }

        // User Class
        public ConferenceUserClassType UserClassType
        {
            get { return m_enUserClassType; }
            set { m_enUserClassType = value; }
        }

        public MediaType MediaType
        {
            get { return m_enMediaType; }
            set { m_enMediaType = value; }
        }

        // Mute
        public bool IsAudioMute
        {
            get { return m_bIsAudioMute; }
            set { m_bIsAudioMute = value; }
        }

        public bool IsVideoMute
        {
            get { return m_bIsVideoMute; }
            set { m_bIsVideoMute = value; }
        }

        public LayoutMode LayoutMode
        {
            get { return m_enLayoutMode; }
            set { m_enLayoutMode = value; }
        }

        /// <summary>
        /// A string held alongside the LayoutMode enum; it is null unless the full constructor or
        /// this setter supplies it.
        /// </summary>
        public string LayoutType
        {
            get { return m_sLayoutType; }
            set { m_sLayoutType = value; }
        }

        public int LayoutPosition
        {
            get { return m_nLayoutPosition; }
            set { m_nLayoutPosition = value; }
        }

        public bool IsJoinConference
        {
            get { return m_bIsJoinConference; }
            set { m_bIsJoinConference = value; }
        }

        public bool IsFloor
        {
            get { return m_bIsFloor; }
            set { m_bIsFloor = value; }
        }

    }
}
