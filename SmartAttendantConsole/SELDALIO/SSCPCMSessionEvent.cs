/*
 * Bundles the five values of one session event (command, command type, target, request message and
 * argument) into an object whose public fields the constructor sets.
 */
namespace SmartAttendantConsole.SELDALIO
{
    #region SSCPCMSessionEvent 메시지
    public class SSCPCMSessionEvent
    {
        public int _cmd;
        public int _cmdType;
        public uint _target;
        public object _requestmsg;
        public object _arg;

        public SSCPCMSessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
        {
            _cmd = cmd;
            _cmdType = cmdType;
            _target = target;
            _requestmsg = requestMsg;
            _arg = arg;
        }
    }
    #endregion
}
