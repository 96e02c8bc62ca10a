/*
 * Defines two integer-backed code sets. SeldalioResultCode holds one success code and numbered
 * failure reasons. UserStatus holds presence states followed by call states.
 */
#region


#endregion

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// SUCCESS_RESULT_CODE is the only zero value, and every other member is a failure. Values run
    /// without gaps from 0 to 33 and then jump to 54 and 55. An integer from 34 to 53 still
    /// converts to this type, but it has no matching name, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum SeldalioResultCode
    {
        SUCCESS_RESULT_CODE = 0,
        FAIL_NO_LINE = 1,
        FAIL_NOT_EXIST_TERMINAL = 2,
        FAIL_IP_VERSION_UNMATCHED = 3,
        FAIL_NORMAL = 4,
        FAIL_NOT_EXIST_USER = 5,
        FAIL_PASSWORD_UNMATCHED = 6,
        FAIL_UPGRADE_REQUIRE = 7,
        FAIL_INVALID_MSG = 8,
        FAIL_CLIENTSESSION_NOT_FOUND = 9,
        FAIL_INVALID_ARGUMENT = 10,
        FAIL_ALREADY_EXIST_SESSION = 11,
        FAIL_SERVER_OUT_OF_SERVICE = 12,
        FAIL_MULTI_LOGIN = 13,
        FAIL_OUT_OF_SERVICE = 14,
        FAIL_RETRY_AFTER = 15,
        FAIL_SELDALIO_TASK_CREATE = 16,
        FAIL_SELDALIO_TCP_CONNECT = 17,
        FAIL_UNAUTHORIZED = 18,
        FAIL_AUTHKEY_UNMATCHED = 19,
        FAIL_NOT_EXIST_FILE = 20,
        FAIL_ADDRESS_NOT_FOUND = 21,
        FAIL_LDAP_CONNECT = 22,
        FAIL_NOT_FOUND_ANNOUNCE = 23,
        FAIL_NOT_FOUND_RBT = 24,
        FAIL_NOT_FOUND_MOH = 25,
        FAIL_NOT_EXIST_SERVER = 26,
        FAIL_ALREADY_EXIST_MAILBOX = 27,
        FAIL_NOT_EXIST_MAILBOX = 28,
        FAIL_CANNOT_DELETE_MAILBOX = 29,
        FAIL_CANNOT_WRITE_MAILBOX = 30,
        FAIL_NOT_EXIST_MAIL = 31,
        FAIL_CANNOT_DELETE_MAIL = 32,
        FAIL_CANNOT_WRITE_MAIL = 33,
        FAIL_RE_LOGIN = 54,
        FAIL_EXCEED_MAX_LICENSE = 55,
    }

    /// <summary>
    /// Members up to Disconnect have explicit values 0 to 9. The Call_ members take implicit values
    /// that continue from there, so Call_Unknown is 10 and Call_Queued is 15. Adding a member
    /// before Call_Unknown would shift all six Call_ values.
    /// </summary>
    public enum UserStatus
    {
        PcOnline = 0,
        PhoneOnline = 1,
        PPOnline = 2,
        Offline = 3,
        CallBusy = 4,
        Away = 5,
        Working = 6,
        Absence = 7,
        Conference = 8,
        Disconnect = 9,
        Call_Unknown,
        Call_Idle,
        Call_Offhook,
        Call_Connect,
        Call_Alerting,
        Call_Queued,
    }
}
