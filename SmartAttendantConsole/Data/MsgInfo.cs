using System;

using XPTable.Models;
using XPTable.Events;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// MsgInfo에 대한 요약 설명입니다.
    /// </summary>
    public class MsgInfo
    {
        #region 멤버변수
        /// <summary>
        /// This stays at default(DateTime) until ReceiveTime is set; no constructor assigns it.
        /// </summary>
        private System.DateTime m_oRcvTime;
        /// <summary>
        /// 메시지가 도착한 시간
        /// </summary>
        public System.DateTime ReceiveTime
        {
            get { return this.m_oRcvTime; }
            set { this.m_oRcvTime = value; }
        }

        /// <summary>
        /// 메시지가 TripleQuartz 인지 Short 인지 결정함.
        /// </summary>
        private MsgTypes m_enMessageType = MsgTypes.Short;
        public MsgTypes MessageType
        {
            get { return this.m_enMessageType; }
            set { this.m_enMessageType = value; }
        }

        /// <summary>
        /// UI를 열었는지 여부.
        /// </summary>
        private bool m_bOpen = false;
        public bool IsOpen
        {
            get { return this.m_bOpen;   }
            set { this.m_bOpen = value;  }
        }

        /// <summary>
        /// PresenceId 를 갖는 MessageId.
        /// </summary>
        private string m_strMsgId = string.Empty;
        public string MessageId
        {
            get { return this.m_strMsgId; }
            set { this.m_strMsgId = value; }
        }

        /// <summary>
        /// 메시지가 보낸 노드의 Id(ip만 남게되면 ip, phonono 만 있으면(일반)phoneno 가 들어감.
        /// </summary>
        private string m_sFromUserId = string.Empty;
        /// <summary>
        /// This holds an IP or a phone number depending on what the sender has. Nothing here checks
        /// which one it is.
        /// </summary>
        public string FromUserId
        {
            get { return this.m_sFromUserId; }
            set { this.m_sFromUserId = value; }
        }

        /// <summary>
        /// 메시지가 보낸 노드의 이름.
        /// </summary>
        private string m_sFromUserName = string.Empty;
        public string FromUserName
        {
            get { return this.m_sFromUserName; }
            set { this.m_sFromUserName = value; }
        }

        /// <summary>
        /// 메시지가 보낸 노드의 IP 주소.
        /// </summary>
        private string m_sFromAddress = string.Empty;
        public string FromAddress
        {
            get { return this.m_sFromAddress; }
            set { this.m_sFromAddress = value; }
        }

        /// <summary>
        /// 메시지 Subject
        /// </summary>
        private string m_sSubject = string.Empty;
        public string Subject
        {
            get { return this.m_sSubject; }
            set { this.m_sSubject = value; }
        }

        /// <summary>
        /// 메시지 내용.
        /// </summary>
        private string m_sContent = string.Empty;
        public string MessageContent
        {
            get { return this.m_sContent; }
            set { this.m_sContent = value; }
        }

        #endregion

        #region 생성자
        /// <summary>
        /// Defaults: type Short, not open, all strings empty and ReceiveTime unset.
        /// </summary>
        public MsgInfo()
        {
        }
        /// <summary>
        /// Only the type is taken; IsOpen stays false and the strings stay empty.
        /// </summary>
        public MsgInfo(MsgTypes enType)
        {
            this.m_enMessageType = enType;
        }
        /// <summary>
        /// The strings stay empty and ReceiveTime stays at its default until set.
        /// </summary>
        public MsgInfo(bool bOpen, MsgTypes enType)
        {
            this.m_bOpen = bOpen;
            this.m_enMessageType = enType;
        }
        #endregion 생성자

    }
}
