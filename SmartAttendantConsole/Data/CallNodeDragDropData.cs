/*
 * Holds one integer call id, set by the constructor and still replaceable through the CallId
 * property.
 */
namespace SmartAttendantConsole.Data
{
    class CallNodeDragDropData
    {
        int m_nCallId;

        public CallNodeDragDropData(int nCallId)
        {
            m_nCallId = nCallId;
        }

        public int CallId
        {
            get
            {
                return m_nCallId;
            }
            set
            {
                m_nCallId = value;
            }
        }
    }
}
