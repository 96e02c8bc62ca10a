/*
 * Holds one command number together with a requester object and an argument object; all three are
 * set in the constructor and can be replaced later through the properties, and the class adds no
 * checks or behavior of its own.
 */
namespace SmartAttendantConsole.Data
{
    public class SessionMsgInfo
    {
        private int m_nCmd;
        private object m_oRequestMsg;
        private object m_oArgument;

        /// <summary>
        /// Values are stored exactly as passed, and null objects are accepted.
        /// </summary>
        public SessionMsgInfo(int nCmd, object oRequestMsg, object oArg)
        {
            m_nCmd = nCmd;
            m_oRequestMsg = oRequestMsg;
            m_oArgument = oArg;
        }

        public int Cmd
        {
            set
            {
                m_nCmd = value;
            }
            get
            {
                return m_nCmd;
            }
        }
        public object Requester
        {
            set
            {
                m_oRequestMsg = value;
            }
            get
            {
                return m_oRequestMsg;
            }
        }
        public object Argument
        {
            set
            {
                m_oArgument = value;
            }
            get
            {
                return m_oArgument;
            }
        }
    }
}
