/*
 * Mutable record that pairs a message id with an action type and a box type. Each field has a
 * default, so the parameterless constructor already gives a complete item.
 */
#region Namespace Importing...


#endregion

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// MsgActionItem 에 대한 요약 설명입니다.
    /// </summary>
    public class MsgActionItem
    {
        /// <summary>
        /// Starts at -1 until a caller sets MessageId. The setter accepts any value, negatives
        /// included.
        /// </summary>
        private int m_nMsgId = -1;
        /// <summary>
        /// Stays Save, with BoxType Inbox, when neither setter is called.
        /// </summary>
        private MsgActions m_enActionType = MsgActions.Save;
        private BoxTypes m_enBoxType = BoxTypes.Inbox;

        public MsgActionItem() { }

        public int MessageId
        {
            get
            {
                return m_nMsgId;
            }
            set
            {
                m_nMsgId = value;
            }
        }

        public MsgActions ActionType
        {
            get
            {
                return m_enActionType;
            }
            set
            {
                m_enActionType = value;
            }
        }

        public BoxTypes BoxType
        {
            get
            {
                return m_enBoxType;
            }
            set
            {
                m_enBoxType = value;
            }
        }
    }
}
