/*
 * Holds one parked call for display: caller identity, address, status, selection flag and the
 * moment the wait began, from which elapsed seconds are computed on each read. An item is built
 * either from a call indication, which supplies that moment as a DateTime, or from a name and an
 * "HH:mm:ss" string that is parsed into a DateTime on the current day. Sorting a list of these
 * through IComparable orders them by that moment, earliest first.
 */
using System;

namespace SmartAttendantConsole.Data
{
    public class ParkCallItem : IComparable
    {
        private int m_nCallId = -1;
        private string m_sName = String.Empty;
        private string m_sFirstName = String.Empty;
        private string m_sLastName = String.Empty;
        private string m_sAddress = String.Empty;
        private string m_sWaitTime = String.Empty;
        private ParkCallStatus m_enStatus;
        private DateTime m_oWaitTime = DateTime.Now;
        private CallIndicationItem m_oCallIndication;
        private bool m_bIsSelect = false;
        /// <summary>
        /// Leaves Name empty and takes the wait start from oCallIndication, so that argument must
        /// not be null.
        /// </summary>
        public ParkCallItem(int nCallId, string sFirstName, string sLastName, string sAddress, CallIndicationItem oCallIndication)
        {
            m_nCallId = nCallId;
            m_sAddress = sAddress;
            m_sFirstName = sFirstName;
            m_sLastName = sLastName;
            m_enStatus = ParkCallStatus.Normal;
            m_oWaitTime = oCallIndication.WaitTime;
            m_oCallIndication = oCallIndication;
        }

        /// <summary>
        /// Leaves FirstName, LastName and the indication unset, and CallStatus at the enum's
        /// default value rather than Normal; sWaitTime must match "HH:mm:ss" or the setter below
        /// throws FormatException.
        /// </summary>
        public ParkCallItem(int nCallId, string sName, string sAddress, string sWaitTime)
        {
            m_nCallId = nCallId;
            m_sAddress = sAddress;
            m_sName = sName;
            m_sWaitTime = sWaitTime;

            WaitTimeString = sWaitTime;
        }

        #region properties
        public bool IsSelect
        {
            get { return m_bIsSelect; }
            set { m_bIsSelect = value; }
        }
        public int CallId
        {
            get { return m_nCallId; }
            set { m_nCallId = value; }
        }

        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string FirstName
        {
            get { return m_sFirstName; }
            set { m_sFirstName = value; }
        }

        public string LastName
        {
            get { return m_sLastName; }
            set { m_sLastName = value; }
        }

        public string Address
        {
            get { return m_sAddress; }
            set { m_sAddress = value; }
        }

        public string WaitTimeString
        {
            get { return m_oWaitTime.ToString("HH:mm:ss"); }
            // ParseExact with a time-only format fills in today's date, so "09:15:30" becomes
            // 09:15:30 on the current day; the null provider means the current culture is used.
            set { m_oWaitTime = DateTime.ParseExact(value, "HH:mm:ss", null); }
        }

        public DateTime WaitTime
        {
            get
            {
                return m_oWaitTime;
            }
            set
            {
                m_oWaitTime = value;
            }
        }

        public int WaitElapseTime
        {
            get
            {
                // Seconds since the wait began, truncated by the cast: a start of 10:00:00 read at
                // 10:02:30.9 gives 150.
                return (int)((System.DateTime.Now) - m_oWaitTime).TotalSeconds;
            }
        }

        public ParkCallStatus CallStatus
        {
            get { return m_enStatus; }
            set { m_enStatus = value; }
        }
        #endregion

        int IComparable.CompareTo(Object obj)
        {
            ParkCallItem item = (ParkCallItem)obj;

            if (m_oWaitTime.Ticks > item.m_oWaitTime.Ticks)
            {
                return 1;
            }
            else if (m_oWaitTime.Ticks < item.m_oWaitTime.Ticks)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }


}
