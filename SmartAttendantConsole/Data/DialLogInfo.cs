/*
 * Keeps a static list of dialed numbers with the newest first and at most ten entries, so every
 * caller shares one log. AddDialLog puts each number at the front and trims the oldest entries,
 * and GetRedialNumber reads the front entry.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using System.Collections;
using System.Xml.XPath;
using AppModule.InterProcessComm;

using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// Keeps the most recently dialed numbers.
    /// </summary>
    public class DialLogInfo
    {
        //-------------------------------------------------
        private static ArrayList m_oDialLogList = new ArrayList();
        public static ArrayList DialList
        {
            get
            {
                return m_oDialLogList;
            }

        }

        //------------------------------------------------------------
        public static void AddDialLog(string sDialNumber)
        {
            // Inserting at index 0 keeps the latest number first. A number dialed twice is stored
            // twice, not moved.
            m_oDialLogList.Insert(0, sDialNumber);
            if (m_oDialLogList.Count > 10)
            {
                // Removes from the tail until ten entries remain. For example, with 11 entries,
                // i=11 removes index 10 and the loop stops.
                for (int i = m_oDialLogList.Count; i > 10; i--)
                {
                    m_oDialLogList.RemoveAt(i - 1);

                }
            }

        }

        //------------------------------------------------------------
        public static string GetRedialNumber()
        {
            string sNumber = string.Empty;

            // An empty log gives an empty string instead of an out-of-range read.
            if (m_oDialLogList.Count == 0)
            {
                return "";
            }

            sNumber = (string)m_oDialLogList[0];
            
            return sNumber;

        }
   
    }
}
