/*
 * Declares command numbers and the enumerations for the SELDALIO codes. Cmds gives each command an
 * explicit number. The commands fall into numeric groups, closed by the SELDALIO_CM_END,
 * SELDALIO_PS_END and SELDALIO_MS_END members, with connection events numbered above 2000. The
 * other enums name field values such as call states, forward settings, lamp modes, conference
 * roles, status codes and disconnect reasons. Almost every member has an explicit number, so
 * meaning depends on the numbers and not on declaration order.
 */
#region


#endregion

namespace SmartAttendantConsole.SELDALIO
{
    /// <summary>
    /// Every member has an explicit value, so the codes are not contiguous, and reordering members
    /// changes nothing. Where present, the trailing comment records the payload shape for that
    /// code: void, uint16, an XML string or irregular. Adding a code needs a number that no other
    /// member uses, because C# accepts duplicate enum values without error.
    /// </summary>
    public enum Cmds
    {
        SELDALIO_ToCM = 0, // uint16
        /// <summary>
        /// Values 1 to 8 have no member. Casting any of them to Cmds gives an unnamed value.
        /// </summary>
        SELDALIO_XML = 9, // xml format string;

        /// <summary>
        /// The block from here to SELDALIO_PromptCancelNotify runs without gaps from 10 to 68.
        /// </summary>
        SELDALIO_KeepAlive = 10, // void;
        SELDALIO_Register = 11, // irregular format;
        SELDALIO_ButtonTemplate = 12, // irregular format;
        SELDALIO_SoftKeyTemplate = 13, // irregular format;
        SELDALIO_SoftKeySet = 14, // irregular format;
        SELDALIO_TimeDate = 15, // irregular format;
        SELDALIO_ServiceInfo = 16, // irregular format;
        SELDALIO_Version = 17, // irregular format;
        SELDALIO_Unregister = 18, // void;
        SELDALIO_SpeedDial = 19, // irregular format;
        SELDALIO_ForwardInfo = 20, // irregular format;
        SELDALIO_HeadsetStatus = 21, // irregular format;
        SELDALIO_SoftKeyEvent = 22, // irregular format;
        SELDALIO_PhoneBook = 23, // irregular format;
        SELDALIO_RecentCallInfo = 24, // irregular format;
        SELDALIO_VoiceMailList = 25, // irregular format;
        SELDALIO_FindCMList = 26, // irregular format;
        SELDALIO_ForwardSet = 27, // irregular format;
        SELDALIO_VoiceMailCountInfo = 28, // irregular format;
        SELDALIO_VoiceMailAction = 29, // irregular format;
        SELDALIO_ConferenceListInfo = 30, // irregular format;
        SELDALIO_ParkGroupList = 31, // irregular format;
        SELDALIO_GroupPark = 32, // irregular format;
        SELDALIO_ParkCallList = 33, // irregular format;
        SELDALIO_GroupParkCallPickup = 34, // irregular format;
        SELDALIO_Conference = 35, // irregular format;
        SELDALIO_ParticipantList = 36, // irregular format;
        SELDALIO_RemoveParticipant = 37, // irregular format;
        SELDALIO_SetChair = 38, // irregular format;
        SELDALIO_Reset = 39, // irregular format;
        SELDALIO_CallInfo = 40, // irregular format;
        SELDALIO_SetLamp = 41, // irregular format;
        SELDALIO_CallStateInfo = 42, // irregular format;
        SELDALIO_SelectSoftKeys = 43, // irregular format;
        SELDALIO_DisplayText = 44, // irregular format;
        SELDALIO_ActionDescript = 45, // irregular format;
        SELDALIO_Prompt = 46, // irregular format;
        SELDALIO_ParkedPickup = 47, // irregular format;
        SELDALIO_PlayBell = 48, // irregular format;
        SELDALIO_PlayTone = 49, // irregular format;
        SELDALIO_ForwardCallNotify = 50, // irregular format;
        SELDALIO_CallWaiting = 51, // irregular format;
        SELDALIO_CallWaitingSet = 52, // irregular format;
        SELDALIO_AutoUpgradeFail = 53, // irregular format;
        SELDALIO_DialTonePolicy = 54, // irregular format;
        SELDALIO_Capabilities = 55, // irregular format;
        SELDALIO_ClearDisplay = 56, // irregular format;
        SELDALIO_DtmfRelayInfo = 57, // irregular format;
        SELDALIO_ChangeDefaultAddress = 58, // irregular format;
        SELDALIO_DeviceConfigUpdate = 59, // irregular format;
        /// <summary>
        /// Like KeepAlive and Unregister, Ping is marked void, so the code alone is the whole
        /// command.
        /// </summary>
        SELDALIO_Ping = 60, // void;
        SELDALIO_SoftKeyDescription = 61, // irregular format;
        SELDALIO_DisplayIndicator = 62, // irregular format;
        SELDALIO_ChangeConferenceLayout = 63, // irregular format;
        SELDALIO_ChangePartyPosition = 64, // irregular format;
        SELDALIO_ChangePartyUserClass = 65, // irregular format;
        SELDALIO_ChangePartyMute = 66, // irregular format;
        SELDALIO_AssignFloor = 67, // irregular format;
        SELDALIO_PromptCancelNotify = 68, // irregular format;
        /// <summary>
        /// Values 69 to 199 have no member. This group runs without gaps from 200 to 219, and its
        /// members carry no payload-shape comments.
        /// </summary>
        SELDALIO_Logout = 200,
        SELDALIO_Login = 201,
        SELDALIO_Dial = 202,
        SELDALIO_ConferenceStart = 203,
        SELDALIO_LoginPasswordSet = 204,
        SELDALIO_VoiceMailPasswordSet = 205,
        SELDALIO_NewVoiceMailNotify = 206,
        SELDALIO_ShortMessageSend = 207,
        SELDALIO_NewShortMessageNotify = 208,
        SELDALIO_ShortMessageAction = 209,
        SELDALIO_ShortMessageList = 210,
        SELDALIO_ShortMessageRead = 211,
        SELDALIO_ForwardShortMessage = 212,
        SELDALIO_MessageSummaryInfo = 213,
        SELDALIO_TotalMessageList = 214,
        SELDALIO_DeviceStatusNotify = 215,
        SELDALIO_ForceLogout = 216,
        SELDALIO_ServiceReadyNotify = 217,
        SELDALIO_Indication = 218,
        SELDALIO_ActionRequest = 219,
        /// <summary>
        /// Sits at 299, well above the last code of its group (219), so 220 to 298 are unassigned.
        /// A comparison against this value places every code from 0 to 219 below it.
        /// </summary>
        SELDALIO_CM_END = 299,
        // Presence Server
        SELDALIO_AddressList = 400, // irregular format;
        /// <summary>
        /// This group starts at 400 with SELDALIO_AddressList and runs without gaps to 436. All of
        /// it lies between SELDALIO_CM_END (299) and SELDALIO_PS_END (499).
        /// </summary>
        SELDALIO_NoticeList = 401, // irregular format;
        SELDALIO_ProfileInfo = 402, // irregular format;
        SELDALIO_ProfileSet = 403, // irregular format;
        SELDALIO_PresenceInfo = 404, // irregular format;
        SELDALIO_PresenceUpdate = 405, // irregular format;
        SELDALIO_PresenceNotify = 406, // irregular format;
        SELDALIO_GroupAdd = 407, // irregular format;
        SELDALIO_GroupModify = 408, // irregular format;
        SELDALIO_GroupDelete = 409, // irregular format;
        SELDALIO_UserSearch = 410, // irregular format;
        SELDALIO_UserAdd = 411, // irregular format;
        SELDALIO_UserAddNotify = 412, // irregular format;
        SELDALIO_UserDelete = 413, // irregular format;
        SELDALIO_UserGroupModify = 414, // irregular format;
        SELDALIO_FromPublicAddressToPrivateAddress = 415, // irregular format;
        SELDALIO_LoginNotify = 416, // irregular format;
        SELDALIO_LogoutNotify = 417, // irregular format;
        SELDALIO_PresenceStatusNotify = 418, // irregular format;
        SELDALIO_UserModify = 419, // irregular format;
        SELDALIO_UserPhotoInfo = 420, // irregular format;
        SELDALIO_SetUserPhoto = 421, // irregular format;
        SELDALIO_AllPresence = 422, // irregular format;
        SELDALIO_PSPreference = 423, // irregular format;
        SELDALIO_SpeedButtonProfile = 424, // irregular format;
        SELDALIO_SpeedButtonProfileList = 425, // irregular format;
        SELDALIO_SelectSpeedButtonProfile = 426, // irregular format;
        SELDALIO_RegisterSpeedButton = 427, // irregular format;
        SELDALIO_UnRegisterSpeedButton = 428, // irregular format;
        SELDALIO_SpeedButtonProfileUpdateNotify = 429, // irregular format;
        SELDALIO_AllAddressPresence = 430, // irregular format;
        SELDALIO_AllUserPresence = 431, // irregular format;
        SELDALIO_AddressPresenceNotify = 432, // irregular format;
        SELDALIO_AddListener = 433, // irregular format;
        SELDALIO_RemoveListener = 434, // irregular format;
        SELDALIO_AddressListVersion = 435, // irregular format;
        SELDALIO_AddressBookUpdateNotify = 436, // irregular format;
        /// <summary>
        /// At 499 this marker lies above SELDALIO_AddressBookUpdateNotify (436), so 437 to 498 are
        /// unassigned.
        /// </summary>
        SELDALIO_PS_END = 499,
        // Media Server
        SELDALIO_Binding = 600, // irregular format;
        /// <summary>
        /// This group starts at 600 with SELDALIO_Binding and runs without gaps to 620. The blank
        /// lines split it into subgroups but leave no numeric gaps.
        /// </summary>
        SELDALIO_UnBinding = 601, // irregular format;
        SELDALIO_GetMediaService = 602, // irregular format;
        SELDALIO_ReleaseMediaService = 603, // irregular format;
        SELDALIO_Play = 604, // irregular format;
        SELDALIO_Record = 605, // irregular format;
        SELDALIO_RetrieveSignals = 606, // irregular format;

        /// <summary>
        /// Continues straight on from SELDALIO_RetrieveSignals (606).
        /// </summary>
        SELDALIO_StartConference = 607, // irregular format;
        SELDALIO_StopConference = 608, // irregular format;
        SELDALIO_AddParty = 609, // irregular format;
        SELDALIO_RemoveParty = 610, // irregular format;
        SELDALIO_SetParameter = 611, // irregular format;
        SELDALIO_GetAttribute = 612, // irregular format;

        /// <summary>
        /// Follows SELDALIO_GetAttribute (612) with no gap.
        /// </summary>
        SELDALIO_SetPartyParameter = 613, // irregular format;
        SELDALIO_GetPartyAttribute = 614, // irregular format;

        SELDALIO_ProperPictureSizeUpdated = 615, // irregular format;
        SELDALIO_SessionLayoutChanged = 616, // irregular format;
        SELDALIO_OutofSignal = 617, // irregular format;

        /// <summary>
        /// The last subgroup, 618 to 620. Values 621 to 799 have no member.
        /// </summary>
        SELDALIO_CMStatusUpdate = 618, // irregular format;
        SELDALIO_CMPreferenceUpdate = 619, // irregular format;
        SELDALIO_TrunkStatusUpdate = 620, // irregular format;


        // media server region begin
        SELDALIO_CreateRTP = 800,
        /// <summary>
        /// Together with SELDALIO_CreateRTP (800) and SELDALIO_ModifyRTP (802), forms a three-code
        /// block inside the span below SELDALIO_MS_END.
        /// </summary>
        SELDALIO_DeleteRTP = 801,
        SELDALIO_ModifyRTP = 802,
        // media server region end

        SELDALIO_ChangeMediaServiceNotify = 1200,
        /// <summary>
        /// This group runs without gaps from 1200 (SELDALIO_ChangeMediaServiceNotify) to 1214.
        /// Values 803 to 1199 are unassigned.
        /// </summary>
        SELDALIO_ErrorMediaServiceNotify = 1201,
        SELDALIO_ReadySendFile = 1202,
        SELDALIO_CompleteSendFile = 1203,
        SELDALIO_CompleteUploadNotify = 1204,
        SELDALIO_DeleteMediaServiceFile = 1205,
        SELDALIO_GetMediaSessionInfo = 1206,
        SELDALIO_GetMediaSessionSize = 1207,
        SELDALIO_GetUploadingSessionInfo = 1208,
        SELDALIO_GetUploadingSessionSize = 1209,
        SELDALIO_GetSystemInfo = 1210,
        SELDALIO_GetNetworkInfo = 1211,
        SELDALIO_SetSystemInfo = 1212,
        SELDALIO_MediaServiceInfo = 1213,
        SELDALIO_UpdateMediaServiceInfo = 1214,

        /// <summary>
        /// At 1299 this marker lies above every code from 600 to 1214, so 1215 to 1298 are
        /// unassigned.
        /// </summary>
        SELDALIO_MS_END = 1299,
        /// <summary>
        /// SELDALIO_Disconnect, SELDALIO_ConnectFail and SELDALIO_ConnectOk (2001 to 2003) lie
        /// above all three _END members. A comparison against any marker therefore puts them beyond
        /// every group.
        /// </summary>
        SELDALIO_Disconnect = 2001, // void
        SELDALIO_ConnectFail = 2002, // irregular format;
        SELDALIO_ConnectOk = 2003, // irregular format;
    }

    #region Enumerations

    /// <summary>
    /// Numbering starts at 1, so default(ButtonType), which is 0, has no name. An uninitialised
    /// field reads as that unnamed value, not as Line.
    /// </summary>
    public enum ButtonType
    {
        Line = 1,
        SpeedDial = 2,
    }

    /// <summary>
    /// Values 1 to 18 with no gaps, and 0 has no name. HoldState (8) and HoldedState (17) are
    /// separate values, so code that checks one does not match the other.
    /// </summary>
    public enum CallState
    {
        OffHookState = 1,
        OnHookState = 2,
        RingBackState = 3,
        RingingState = 4,
        ConnectedState = 5,
        BusyState = 6,
        CongestionState = 7,
        HoldState = 8,
        CallWaitingState = 9,
        CallTransferState = 10,
        CallParkState = 11,
        ProceedState = 12,
        CallRemoteMultilineState = 13,
        InvalidNumberState = 14,
        TerminatedState = 15,
        CallPickUpState = 16,
        HoldedState = 17,
        ConnectedWithConferenceState = 18,
    }

    /// <summary>
    /// This is a plain enum, not [Flags]. A value names only one of the seven kinds, and combining
    /// members with | gives an unnamed number. For example, InBound | OutBound is 3, which is the
    /// value of Forward.
    /// </summary>
    public enum CallType
    {
        InBound = 1,
        OutBound = 2,
        Forward = 3,
        Pickup = 4,
        Absence = 5,
        Internal = 6,
        External = 7,
    }

    /// <summary>
    /// Values 1 to 6, and default(CallReason) is 0 with no name.
    /// </summary>
    public enum CallReason
    {
        NormalCallReason = 1,
        ForwardCallReason = 2,
        PickupCallReason = 3,
        AbsenceCallReason = 4,
        TransferCallReason = 5,
        ConferenceCallReason = 6,
    }

    /// <summary>
    /// CLIENT_NONE is 0, so a field of this type that is never set reads as CLIENT_NONE.
    /// </summary>
    public enum ClientType
    {
        CLIENT_NONE = 0,
        CLIENT_MESSENGER = 1,
        CLIENT_PSCLINET = 2,
        CLIENT_TERMINAL = 3,
        CLIENT_ATTENDANT = 4,
    }

    /// <summary>
    /// REQUEST is 0, so a CommandType that is never set reads as REQUEST, not as a missing value.
    /// </summary>
    public enum CommandType
    {
        REQUEST = 0,
        RESPONSE = 1,
        NOTIFY = 2,
        ACK = 3,
        TRETRY = 4,
        TCOMP = 5,
        TSESSIONLIFE = 6,
    }

    /// <summary>
    /// Values 1 to 4. A zero value has no name.
    /// </summary>
    public enum ConferenceType
    {
        DialOutConference = 1,
        DialInConference = 2,
        AdHocConference = 3,
        MeetMeConference = 4,
    }

    /// <summary>
    /// The first ten members carry explicit values 0 to 9. The next four rely on implicit
    /// numbering.
    /// </summary>
    public enum DeviceType
    {
        UNKNOWN = 0,
        IP_300 = 1,
        VP_300 = 2,
        IP_200 = 3,
        IP_190 = 4,
        VP_200 = 5,
        VP350MCU = 6,
        IP_200S = 7,
        IP_100 = 8,
        VC_200 = 9,
        /// <summary>
        /// Has no explicit value, so it counts on from VC_200 = 9 and becomes 10. VG_1000 is then
        /// 11, IP_150 is 12 and VP_150 is 13, which matches the trailing comments. Adding a member
        /// above this line would shift all four.
        /// </summary>
        VC_2000,
        VG_1000,
        IP_150, // 12
        VP_150, // 13
        /// <summary>
        /// Set explicitly to 500, far above the implicit run that ends at 13. Members added after
        /// VP_150 stay clear of this value until the count reaches 499.
        /// </summary>
        GenericSeldalioPhone1 = 500,
    }

    /// <summary>
    /// DefaultDuration is 0, so it is the value of a field that is never set.
    /// </summary>
    public enum DurationType
    {
        DefaultDuration = 0,
        TimeDuration = 1,
        CounterDuration = 2,
        ContinuDuration = 3,
        StopDuration = 4,
    }

    /// <summary>
    /// Values 1 to 3. The 0 default has no name.
    /// </summary>
    public enum ForwardSetAction
    {
        ForwardSetDefault = 1,
        ForwardSet = 2,
        ForwardSetDelete = 3,
    }

    /// <summary>
    /// A plain enum holding one forward kind per value. DoNotDisturb (5) is a value of its own
    /// here, not a combination.
    /// </summary>
    public enum ForwardType
    {
        ForwardAll = 1,
        ForwardBusy = 2,
        ForwardNoAnswer = 3,
        ForwardVoiceMail = 4,
        DoNotDisturb = 5,
    }

    /// <summary>
    /// Values 1 to 3. The 0 default has no name.
    /// </summary>
    public enum LampButtonType
    {
        VoiceMailLampButton = 1,
        AbsenceLampButton = 2,
        RingLed = 3,
    }

    /// <summary>
    /// Undefined is 1, not 0. So default(LampMode) is the unnamed 0, which is different from
    /// Undefined, and a check for Undefined does not catch a field that was never set.
    /// </summary>
    public enum LampMode
    {
        Undefined = 1,
        Off = 2,
        On = 3,
        Wink = 4,
        Flash = 5,
        Blink = 6,
    }

    /// <summary>
    /// MT_Audio is 0 and therefore the default. MT_Audio_Video (1) is a value of its own, not
    /// MT_Audio combined with MT_Video.
    /// </summary>
    public enum MediaType
    {
        MT_Audio = 0,
        MT_Audio_Video = 1,
        MT_Video = 2,
    }

    /// <summary>
    /// Values 1 to 3. The 0 default has no name.
    /// </summary>
    public enum MessageBoxType
    {
        Inbox = 1,
        Trash = 2,
        Save = 3,
    }

    /// <summary>
    /// Direction and connect outcome are joined into one value. InBoundCallForward (5) is a
    /// separate case.
    /// </summary>
    public enum RecentCallType
    {
        InBoundConnect = 1,
        InBoundNotConnect = 2,
        OutBoundConnect = 3,
        OutBoundNotConnect = 4,
        InBoundCallForward = 5,
    }

    /// <summary>
    /// The numbers do not line up with SeldalioResultCode. RejectNoLine is 2 but FAIL_NO_LINE is 1,
    /// and RejectNotExistTerminal is 3 but FAIL_NOT_EXIST_TERMINAL is 2. Casting one type to the
    /// other by number therefore picks the wrong name.
    /// </summary>
    public enum RejectReason
    {
        RejectNormal = 1,
        RejectNoLine = 2,
        RejectNotExistTerminal = 3,
    }

    /// <summary>
    /// Values 1 to 3. The 0 default has no name.
    /// </summary>
    public enum VoiceMailAction
    {
        VoiceMailPlay = 1,
        VoiceMailDelete = 2,
        VoiceMailSave = 3,
    }

    /// <summary>
    /// Values 0 to 18 with no gaps, and NoneAct is the default. This type is separate from
    /// Cmds.SELDALIO_ActionDescript, which is the command number 45.
    /// </summary>
    public enum ActionDescript
    {
        NoneAct = 0,
        OffHookAct = 1,
        OnHookAct = 2,
        RedialAct = 3,
        CFwdAllAct = 4,
        ParkAct = 5,
        UpdateAct = 6,
        ParkGroupListViewAct = 7,
        ParkCallListViewAct = 8,
        DialAct = 9,
        ParticipantListViewAct = 10,
        DocumentShareViewAct = 11,
        CallStatusViewAct = 12,
        VoiceMailDialAct = 13,
        ConferenceLayoutViewAct = 14,
        ParticipantListViewUpdateAct = 15,
        RegisterAct = 16,
        PickupAct = 17,
        RedirectAct = 18,
    }

    /// <summary>
    /// The NONE member is 0, so it is the default. The three callee kinds are 1 to 3.
    /// </summary>
    public enum AttendantCalleeType
    {
        ATTENDANT_CALLEE_TYPE_NONE = 0,
        ATTENDANT_CALLEE_TYPE_ATTENDANT_QUEUE = 1,
        ATTENDANT_CALLEE_TYPE_PARK_GROUP = 2,
        ATTENDANT_CALLEE_TYPE_PARK_ADDRESS_POOL = 3
    }

    /// <summary>
    /// AUTH_ALGORISM_NONE is 0, so it is the default. AUTH_ALGORISM_MD5 is the only other value.
    /// </summary>
    public enum AuthAlgorismType
    {
        AUTH_ALGORISM_NONE = 0,
        AUTH_ALGORISM_MD5 = 1,
    }

    /// <summary>
    /// UserClass_Default is 0 and is the default. The roles run from 1 to 5.
    /// </summary>
    public enum ConferenceUserClassType
    {
        UserClass_Default = 0,
        UserClass_Chair = 1,
        UserClass_Operator_Visible = 2,
        UserClass_Operator_Invisible = 3,
        UserClass_Partcipant = 4,
        UserClass_Audience = 5,
    }

    /// <summary>
    /// Indicator_Default is 0. The other indicators run from 1 to 6.
    /// </summary>
    public enum IndicatorType
    {
        Indicator_Default = 0,
        Indicator_Mic = 1,
        Indicator_Camera = 2,
        Indicator_Floor = 3,
        Indicator_Audio_Participant_Count = 4,
        Indicator_Audience = 5,
        Indicator_Audience_Count = 6,
    }

    /// <summary>
    /// Starts at 1, so the 0 default is not a layout mode.
    /// </summary>
    public enum LayoutMode
    {
        LayoutMode_Auto_Symmetric = 1,
        LayoutMode_Auto_Asymmetic = 2,
        LayoutMode_Manaul = 3,
    }

    /// <summary>
    /// LogoutCause_Normal is 0, so a cause that is never set reads as normal.
    /// </summary>
    public enum LogoutCause
    {
        LogoutCause_Normal = 0,
        LogoutCause_PS_Move = 1,
    }

    /// <summary>
    /// MEDIA_DATA_NONE is 0 and is the default. The data kinds run from 1 to 3.
    /// </summary>
    public enum MediaDataType
    {
        MEDIA_DATA_NONE = 0,
        MEDIA_DATA_ANNOUNCEMENT = 1,
        MEDIA_DATA_ADDRESS = 2,
        MEDIA_DATA_HOLIDAY = 3
    }

    /// <summary>
    /// Not [Flags], so MEDIA_SERVICE_TYPE_ALL (1) is a value of its own, not a union of the others.
    /// Audio kinds are 2 to 4, video kinds 5 to 7, and the two CID kinds 8 and 9.
    /// </summary>
    public enum MediaServiceType
    {
        MEDIA_SERVICE_TYPE_NONE = 0,
        MEDIA_SERVICE_TYPE_ALL = 1,
        MEDIA_SERVICE_TYPE_AUDIO_ANNOUNCEMENT = 2,
        MEDIA_SERVICE_TYPE_AUDIO_RBT = 3,
        MEDIA_SERVICE_TYPE_AUDIO_MOH = 4,
        MEDIA_SERVICE_TYPE_VIDEO_ANNOUNCEMENT = 5,
        MEDIA_SERVICE_TYPE_VIDEO_RBT = 6,
        MEDIA_SERVICE_TYPE_VIDEO_MOH = 7,
        MEDIA_SERVICE_TYPE_AUDIO_CID = 8,
        MEDIA_SERVICE_TYPE_VIDEO_CID = 9,
    }

    /// <summary>
    /// Values 1 to 3. The 0 default has no name.
    /// </summary>
    public enum PlayToneMode
    {
        startPlayTone = 1,
        addPartyPlayTone = 2,
        removePartyPlayTone = 3,
    }

    /// <summary>
    /// PRESENCE_INFO_MODE_NONE is 0, and ALL, USER and ADDRESS follow as 1 to 3.
    /// </summary>
    public enum PresenceInfoMode
    {
        PRESENCE_INFO_MODE_NONE = 0,
        PRESENCE_INFO_MODE_ALL = 1,
        PRESENCE_INFO_MODE_USER = 2,
        PRESENCE_INFO_MODE_ADDRESS = 3,
    }

    /// <summary>
    /// PromptConfirm_Ok is 0, so a confirm type that is never set reads as Ok rather than as Cancel
    /// or Reject.
    /// </summary>
    public enum PromptConfirmType
    {
        PromptConfirm_Ok = 0,
        PromptConfirm_Audio_Participant = 1,
        PromptConfirm_Audio_Audience = 2,
        PromptConfirm_Video_Participant = 3,
        PromptConfirm_Video_Audience = 4,
        PromptConfirm_Cancel = 5,
        PromptConfirm_Reject = 6,
    }

    /// <summary>
    /// Has a single member, set to 1. The default 0 has no name.
    /// </summary>
    public enum PromptInputType
    {
        InputDigitType = 1,
    }

    /// <summary>
    /// PromptReasonNone is 0 and is the default. The two reasons are 1 and 2.
    /// </summary>
    public enum PromptReasonType
    {
        PromptReasonNone = 0,
        PromptReasonAddParty = 1,
        PromptReasonPartyAccept = 2
    }

    /// <summary>
    /// SPEED_BUTTON_TYPE_NONE is 0. The five button kinds run from 1 to 5.
    /// </summary>
    public enum SpeedButtonType
    {
        SPEED_BUTTON_TYPE_NONE = 0,
        SPEED_BUTTON_TYPE_HOME = 1,
        SPEED_BUTTON_TYPE_MOBILE = 2,
        SPEED_BUTTON_TYPE_OFFICE = 3,
        SPEED_BUTTON_TYPE_EXTERN = 4,
        SPEED_BUTTON_TYPE_TRUNK = 5
    }

    /// <summary>
    /// Numbered separately from SeldalioResultCode, so similar names carry different numbers.
    /// AP_INVALID_MSG is 21 but FAIL_INVALID_MSG is 8, and AP_CLIENTSESSION_NOT_FOUND is 16 but
    /// FAIL_CLIENTSESSION_NOT_FOUND is 9. AP_SUCCESS and SUCCESS_RESULT_CODE are both 0.
    /// </summary>
    public enum SELDALIOStatus
    {
        AP_SUCCESS = 0,
        AP_AUTH_FAILED = 1,
        AP_FAILED = 2,
        AP_EXISTS = 3,
        AP_HOST_NOT_FOUND = 4,
        AP_IN_PROGRESS = 5,
        AP_INVALID_ARGUMENT = 6,
        AP_INVALID_PARTY = 7,
        AP_INVALID_STATE = 8,
        AP_INVALID_IP_ADDRESS = 9,
        AP_INVALID_SIP_DIRECTORY_SERVER = 10,
        AP_INVALID_SIP_URL = 11,
        AP_MORE_DATA = 12,
        AP_NO_MORE_DATA = 13,
        AP_NOT_FOUND = 14,
        AP_USER_NOT_FOUND = 15,
        AP_CLIENTSESSION_NOT_FOUND = 16,
        AP_CALLCONTROLMANAGER_UNAVAILABLE = 17,
        AP_RESOURCE_UNAVAILABLE = 18,
        AP_BUSY = 19,
        AP_DO_NOT_RELAY = 20,
        AP_INVALID_MSG = 21,
        AP_NOT_EXIST = 22,
        AP_NOT_EXIST_CALL = 23,
        AP_NOT_EXIST_CONNECTION = 24,
        AP_NOT_EXIST_TERMINAL_CONNECTION = 25,
        AP_NOT_EXIST_TERMINAL = 26,
        AP_NOT_EXIST_ADDRESS = 27,
        AP_NOT_EXIST_AVAILABLE_GROUP = 28,
        AP_ALREADY_LOG_IN = 29,
        AP_BAD_VERSION = 30,
    }

    /// <summary>
    /// Values 0 to 53 with no gaps, and NOT_DIS_REASON is 0 and the default. The trailing comments
    /// tag each value with its source group, shown as VoicePort, GK or Not Defined.
    /// </summary>
    public enum SeldalioDisconnectReason
    {
        NOT_DIS_REASON = 0, // Voice Port Reason
        NO_ENOUGH_BANDWIDTH_DIS_REASON = 1, // GK Reaseon
        REMOTE_GATEKEEPER_BUSY_DIS_REASON = 2, // Not Defined
        ROMOTE_UNREACHABLE_DIS_REASON = 3, // VoicePort Reason
        INCOMPATIBLE_DESTINATION_DIS_REASON = 4, // GK Reason
        NO_PERMISSION_REMOTE_DIS_REASON = 5, // GK Reason
        UNREACHABLE_GATEKEEPER_DIS_REASON = 6, // Gk Reason
        ROMOTE_RESOURCE_UNAVAILABLE_DIS_REASON = 7, // Not Defined
        INVALID_NUMBER_REMOTE_DIS_REASON = 8, // Not Defined
        REMOTE_TEMPORARY_FAIL_DIS_REASON = 9, // Not Defined
        REMOTE_BUSY_DIS_REASON = 10, // VoicePort Reason
        REFUSED_BY_REMOTE_DIS_REASON = 11, // Not Defined
        CALL_DEFLECTION_REMOTE_DIS_REASON = 12, // Not Defined
        SECURITY_DENIED_BY_REMOTE_DIS_REASON = 13, // Not Defined
        NOT_REGISTERED_NUMBER_DIS_REASON = 14, // Not Defined
        CALLER_NOT_REGISTERED_DIS_REASON = 15, // Gk Reason
        CALLEE_ABSENT_DIS_REASON = 16, // Not Defined
        GATEKEEPER_CALLED_GHOST_DIS_REASON = 17, // Not Defined
        GK_PERMISSION_ERROR_DIS_REASON = 18, // Not Defined
        REQUEST_DENIED_BY_GK_DIS_REASON = 19, // Not Defined
        GK_CANNOT_HANDLE_DIS_REASON = 20, // Not Defined
        GK_CALLER_NOT_REGISTERED_DIS_REASON = 21, // Gk Reason
        GK_MESSED_UP_DIS_REASON = 22, // Not Defined
        GK_INVALID_END_POINTER_ID_DIS_REASON = 23, // Not Defined
        GATEKEEPER_BUSY_DIS_REASON = 24, // Not Defined
        SECURITY_DENIED_BY_GK_DIS_REASON = 25, // Not Defined
        GK_NOT_SUPPORT_QOS_CONTROL_DIS_REASON = 26, // Not Defined
        GK_INCOMPLETE_ADDRESS_DIS_REASON = 27, // Gk Reason
        GK_ALIAS_NOT_FOUND_DIS_REASON = 28, // Gk Reason
        DISCONNECT_REQUESTED_BY_GK_DIS_REASON = 29, // VoicePort Reason
        USER_HANG_UP_DIS_REASON = 30, // VoicePort Reason
        LOCAL_RESOURCE_UNAVAILABLE_DIS_REASON = 31, // VoicePort Reason
        LOCAL_PORT_BUSY_DIS_REASON = 32, // VoicePort Reason
        NO_RESPONSE_FROM_PORT_DIS_REASON = 33, // VoicePort Reason
        VOICE_PORT_SHUTDOWN_DIS_REASON = 34, // VoicePort Reason
        DIAL_PEER_SHUTDOWN_DIS_REASON = 35, // VoicePort Reason
        PRESS_DIGIT_QUICKLY_DIS_REASON = 36, // VoicePort Reason
        SECURITY_DENIED_DIS_REASON = 37, // VoicePort Reason
        INVALID_ROUTING_PATH_DIS_REASON = 38, // VoicePort Reason
        UNREACHABLE_DESTINATION_DIS_REASON = 39, // VoicePort Reason
        NO_ANSWER_FROM_CALLEE_DIS_REASON = 40, // VoicePort Reason
        NO_CONNECT_MSG_FROM_REMOTE_DIS_REASON = 41, // VoicePort Reason
        LOCAL_CANNOT_HANDLE_DIS_REASON = 42, // VoicePort Reason
        PROTOCOL_ERROR_DIS_REASON = 43, // VoicePort Reason
        INVALID_NUMBER_DIS_REASON = 44, // VoicePort Reason
        T38_FAX_ERROR_DIS_REASON = 45, // VoicePort Reason
        LOCAL_MANAGER_HANG_UP_DIS_REASON = 46, // VoicePort Reason
        ABORTED_DIS_REASON = 47, // Not Defined
        NEGOTIATION_FAIL_DIS_REASON = 48, // VoicePort Reason
        BUSY_OUT_DIS_REASON = 49, // VoicePort Reason
        CALL_PICKED_UP_DIS_REASON = 50, // VoicePort Reason
        CALL_FORWARDED_DIS_REASON = 51, // VoicePort Reason
        REMOTE_HANG_UP_DIS_REASON = 52, // VoicePort Reason
        REFUSED_BY_SIP_PROXY_DIS_REASON = 53, // VoicePort Reason
    };

    /// <summary>
    /// Marked internal, so only code in the same assembly can refer to it. Values 0 to 9 with no
    /// gaps, and MsgCategory_DF is the default.
    /// </summary>
    internal enum SeldalioMsgCategory
    {
        MsgCategory_DF = 0,
        MsgCategory_CM = 1,
        MsgCategory_PS = 2,
        MsgCategory_CLIENT = 3,
        MsgCategory_RP = 4,
        MsgCategory_MCU = 5,
        MsgCategory_RCS = 6,
        MsgCategory_MSS = 7,
        MsgCategory_SMM = 8,
        MsgCategory_UMS = 9
    }

    #endregion
}
