namespace SmartAttendantConsole.MultiLanguage {
    

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormLogin {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormLogin() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SmartAttendantConsole.MultiLanguage.FormLogin", typeof(FormLogin).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Dial_D {
            get {
                object obj = ResourceManager.GetObject("Dial_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dial_N {
            get {
                object obj = ResourceManager.GetObject("Dial_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dial_O {
            get {
                object obj = ResourceManager.GetObject("Dial_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StringAbsence {
            get {
                return ResourceManager.GetString("StringAbsence", resourceCulture);
            }
        }
        
        internal static string StringArriveShortMessage {
            get {
                return ResourceManager.GetString("StringArriveShortMessage", resourceCulture);
            }
        }
        
        internal static string StringArriveVoiceMail {
            get {
                return ResourceManager.GetString("StringArriveVoiceMail", resourceCulture);
            }
        }
        
        internal static string StringAuthenticationFail {
            get {
                return ResourceManager.GetString("StringAuthenticationFail", resourceCulture);
            }
        }
        
        internal static string StringAuthenticationPassword {
            get {
                return ResourceManager.GetString("StringAuthenticationPassword", resourceCulture);
            }
        }
        
        internal static string StringAway {
            get {
                return ResourceManager.GetString("StringAway", resourceCulture);
            }
        }
        
        internal static string StringCallBusy {
            get {
                return ResourceManager.GetString("StringCallBusy", resourceCulture);
            }
        }
        
        internal static string StringCanDeleteGroup {
            get {
                return ResourceManager.GetString("StringCanDeleteGroup", resourceCulture);
            }
        }
        
        internal static string StringCMOff {
            get {
                return ResourceManager.GetString("StringCMOff", resourceCulture);
            }
        }
        
        internal static string StringCMOn {
            get {
                return ResourceManager.GetString("StringCMOn", resourceCulture);
            }
        }
        
        internal static string StringCMSucceedLogin {
            get {
                return ResourceManager.GetString("StringCMSucceedLogin", resourceCulture);
            }
        }
        
        internal static string StringConference {
            get {
                return ResourceManager.GetString("StringConference", resourceCulture);
            }
        }
        
        internal static string StringConferenceCodeMessageBox {
            get {
                return ResourceManager.GetString("StringConferenceCodeMessageBox", resourceCulture);
            }
        }
        
        internal static string StringConferenceCodeMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringConferenceCodeMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringConfigureCallManager {
            get {
                return ResourceManager.GetString("StringConfigureCallManager", resourceCulture);
            }
        }
        
        internal static string StringConfigurePresenceServer {
            get {
                return ResourceManager.GetString("StringConfigurePresenceServer", resourceCulture);
            }
        }
        
        internal static string StringContents {
            get {
                return ResourceManager.GetString("StringContents", resourceCulture);
            }
        }
        
        internal static string StringDate {
            get {
                return ResourceManager.GetString("StringDate", resourceCulture);
            }
        }
        
        internal static string StringDisconnectFromCM {
            get {
                return ResourceManager.GetString("StringDisconnectFromCM", resourceCulture);
            }
        }

        internal static string StringDisconnectFromPS {
            get {
                return ResourceManager.GetString("StringDisconnectFromPS", resourceCulture);
            }
        }
        
        internal static string StringEmptyPSPreference {
            get {
                return ResourceManager.GetString("StringEmptyPSPreference", resourceCulture);
            }
        }
        
        internal static string StringEnterId {
            get {
                return ResourceManager.GetString("StringEnterId", resourceCulture);
            }
        }
        
        internal static string StringExistUser {
            get {
                return ResourceManager.GetString("StringExistUser", resourceCulture);
            }
        }
        
        internal static string StringExternalPrefixMessageBox {
            get {
                return ResourceManager.GetString("StringExternalPrefixMessageBox", resourceCulture);
            }
        }
        
        internal static string StringExternalPrefixMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringExternalPrefixMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFailAddExternalContact {
            get {
                return ResourceManager.GetString("StringFailAddExternalContact", resourceCulture);
            }
        }
        
        internal static string StringFailAddExternalContactCaption {
            get {
                return ResourceManager.GetString("StringFailAddExternalContactCaption", resourceCulture);
            }
        }
        
        internal static string StringFailAddGroupMessageBox {
            get {
                return ResourceManager.GetString("StringFailAddGroupMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailAddGroupMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailAddGroupMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteContact {
            get {
                return ResourceManager.GetString("StringFailDeleteContact", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteContactCaption {
            get {
                return ResourceManager.GetString("StringFailDeleteContactCaption", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteGroupName {
            get {
                return ResourceManager.GetString("StringFailDeleteGroupName", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteGroupNameCaption {
            get {
                return ResourceManager.GetString("StringFailDeleteGroupNameCaption", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteMessageBox {
            get {
                return ResourceManager.GetString("StringFailDeleteMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailDeleteMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteVoiceMessageBox {
            get {
                return ResourceManager.GetString("StringFailDeleteVoiceMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailDeleteVoiceMessageBoxCatpion {
            get {
                return ResourceManager.GetString("StringFailDeleteVoiceMessageBoxCatpion", resourceCulture);
            }
        }
        
        internal static string StringFailLoadMessageBox {
            get {
                return ResourceManager.GetString("StringFailLoadMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailLoadMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailLoadMessageBoxCaption", resourceCulture);
            }
        }

        internal static string StringFailLogin {
            get {
                return ResourceManager.GetString("StringFailLogin", resourceCulture);
            }
        }
        
        internal static string StringFailModifyContact {
            get {
                return ResourceManager.GetString("StringFailModifyContact", resourceCulture);
            }
        }
        
        internal static string StringFailModifyContactCaption {
            get {
                return ResourceManager.GetString("StringFailModifyContactCaption", resourceCulture);
            }
        }
        
        internal static string StringFailModifyDisplayNameMessageBox {
            get {
                return ResourceManager.GetString("StringFailModifyDisplayNameMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailModifyDisplayNameMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailModifyDisplayNameMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFailModifyGroupName {
            get {
                return ResourceManager.GetString("StringFailModifyGroupName", resourceCulture);
            }
        }
        
        internal static string StringFailModifyGroupNameCaption {
            get {
                return ResourceManager.GetString("StringFailModifyGroupNameCaption", resourceCulture);
            }
        }
        
        internal static string StringFailModifyStatusMessageBox {
            get {
                return ResourceManager.GetString("StringFailModifyStatusMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailModifyStatusMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailModifyStatusMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFailMoveContact {
            get {
                return ResourceManager.GetString("StringFailMoveContact", resourceCulture);
            }
        }
        
        internal static string StringFailMoveContactCaption {
            get {
                return ResourceManager.GetString("StringFailMoveContactCaption", resourceCulture);
            }
        }
        
        internal static string StringFailReadMessageBox {
            get {
                return ResourceManager.GetString("StringFailReadMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailReadMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailReadMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFailReceiveContactVersion {
            get {
                return ResourceManager.GetString("StringFailReceiveContactVersion", resourceCulture);
            }
        }
        
        internal static string StringFailSaveMessageBox {
            get {
                return ResourceManager.GetString("StringFailSaveMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailSaveMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailSaveMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFailSaveVoiceMessageBox {
            get {
                return ResourceManager.GetString("StringFailSaveVoiceMessageBox", resourceCulture);
            }
        }
        
        internal static string StringFailSaveVoiceMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringFailSaveVoiceMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringFavorite {
            get {
                return ResourceManager.GetString("StringFavorite", resourceCulture);
            }
        }
        
        internal static string StringFavoriteHide {
            get {
                return ResourceManager.GetString("StringFavoriteHide", resourceCulture);
            }
        }
        
        internal static string StringFavoriteShow {
            get {
                return ResourceManager.GetString("StringFavoriteShow", resourceCulture);
            }
        }
        
        internal static string StringFrom {
            get {
                return ResourceManager.GetString("StringFrom", resourceCulture);
            }
        }
        
        internal static string StringFromColume {
            get {
                return ResourceManager.GetString("StringFromColume", resourceCulture);
            }
        }
        
        internal static string StringInputPassword {
            get {
                return ResourceManager.GetString("StringInputPassword", resourceCulture);
            }
        }
        
        internal static string StringInvalidPassword {
            get {
                return ResourceManager.GetString("StringInvalidPassword", resourceCulture);
            }
        }
        
        internal static string StringLoadingExternalPublicContact {
            get {
                return ResourceManager.GetString("StringLoadingExternalPublicContact", resourceCulture);
            }
        }
        
        internal static string StringLoadingIntraPublicContact {
            get {
                return ResourceManager.GetString("StringLoadingIntraPublicContact", resourceCulture);
            }
        }
        
        internal static string StringLoadingMessageSummary {
            get {
                return ResourceManager.GetString("StringLoadingMessageSummary", resourceCulture);
            }
        }
        
        internal static string StringLogin {
            get {
                return ResourceManager.GetString("StringLogin", resourceCulture);
            }
        }
        
        internal static string StringLoginCancel {
            get {
                return ResourceManager.GetString("StringLoginCancel", resourceCulture);
            }
        }
        
        internal static string StringLogingOn {
            get {
                return ResourceManager.GetString("StringLogingOn", resourceCulture);
            }
        }
        
        internal static string StringLoginNotify {
            get {
                return ResourceManager.GetString("StringLoginNotify", resourceCulture);
            }
        }
        
        internal static string StringLoginOtherComputer {
            get {
                return ResourceManager.GetString("StringLoginOtherComputer", resourceCulture);
            }
        }
        
        internal static string StringLogoutByOtherComputer {
            get {
                return ResourceManager.GetString("StringLogoutByOtherComputer", resourceCulture);
            }
        }
        
        internal static string StringLogoutNotify {
            get {
                return ResourceManager.GetString("StringLogoutNotify", resourceCulture);
            }
        }
        
        internal static string StringMaxLicense {
            get {
                return ResourceManager.GetString("StringMaxLicense", resourceCulture);
            }
        }
        
        internal static string StringMobile {
            get {
                return ResourceManager.GetString("StringMobile", resourceCulture);
            }
        }
        
        internal static string StringMoveUser {
            get {
                return ResourceManager.GetString("StringMoveUser", resourceCulture);
            }
        }
        
        internal static string StringName {
            get {
                return ResourceManager.GetString("StringName", resourceCulture);
            }
        }
        
        internal static string StringNotAssignUserId {
            get {
                return ResourceManager.GetString("StringNotAssignUserId", resourceCulture);
            }
        }
        
        internal static string StringNotConnectCallManager {
            get {
                return ResourceManager.GetString("StringNotConnectCallManager", resourceCulture);
            }
        }
        
        internal static string StringNotConnectPresenceServer {
            get {
                return ResourceManager.GetString("StringNotConnectPresenceServer", resourceCulture);
            }
        }
        
        internal static string StringNoTerminal {
            get {
                return ResourceManager.GetString("StringNoTerminal", resourceCulture);
            }
        }
        
        internal static string StringNotExistPSPreference {
            get {
                return ResourceManager.GetString("StringNotExistPSPreference", resourceCulture);
            }
        }
        
        internal static string StringNotExistTerminal {
            get {
                return ResourceManager.GetString("StringNotExistTerminal", resourceCulture);
            }
        }
        
        internal static string StringNotExitId {
            get {
                return ResourceManager.GetString("StringNotExitId", resourceCulture);
            }
        }
        
        internal static string StringOffice {
            get {
                return ResourceManager.GetString("StringOffice", resourceCulture);
            }
        }
        
        internal static string StringOffline {
            get {
                return ResourceManager.GetString("StringOffline", resourceCulture);
            }
        }
        
        internal static string StringOnlinePC {
            get {
                return ResourceManager.GetString("StringOnlinePC", resourceCulture);
            }
        }
        
        internal static string StringOnlinePCPhone {
            get {
                return ResourceManager.GetString("StringOnlinePCPhone", resourceCulture);
            }
        }
        
        internal static string StringOnlinePhone {
            get {
                return ResourceManager.GetString("StringOnlinePhone", resourceCulture);
            }
        }
        
        internal static string StringOpen {
            get {
                return ResourceManager.GetString("StringOpen", resourceCulture);
            }
        }
        
        internal static string StringParkGroup {
            get {
                return ResourceManager.GetString("StringParkGroup", resourceCulture);
            }
        }
        
        internal static string StringParkHide {
            get {
                return ResourceManager.GetString("StringParkHide", resourceCulture);
            }
        }
        
        internal static string StringParkShow {
            get {
                return ResourceManager.GetString("StringParkShow", resourceCulture);
            }
        }
        
        internal static string StringPhoneOffline {
            get {
                return ResourceManager.GetString("StringPhoneOffline", resourceCulture);
            }
        }
        
        internal static string StringPhoneOnline {
            get {
                return ResourceManager.GetString("StringPhoneOnline", resourceCulture);
            }
        }
        
        internal static string StringPlay {
            get {
                return ResourceManager.GetString("StringPlay", resourceCulture);
            }
        }
        
        internal static string StringPresenceNotConnect {
            get {
                return ResourceManager.GetString("StringPresenceNotConnect", resourceCulture);
            }
        }
        
        internal static string StringPSOff {
            get {
                return ResourceManager.GetString("StringPSOff", resourceCulture);
            }
        }
        
        internal static string StringPSOn {
            get {
                return ResourceManager.GetString("StringPSOn", resourceCulture);
            }
        }
        
        internal static string StringPSSucceedLogin {
            get {
                return ResourceManager.GetString("StringPSSucceedLogin", resourceCulture);
            }
        }
        
        internal static string StringSelectParticipantsMessaeBox {
            get {
                return ResourceManager.GetString("StringSelectParticipantsMessaeBox", resourceCulture);
            }
        }
        
        internal static string StringSelectParticipantsMessageBoxCaption {
            get {
                return ResourceManager.GetString("StringSelectParticipantsMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string StringServiceOff {
            get {
                return ResourceManager.GetString("StringServiceOff", resourceCulture);
            }
        }
        
        internal static string StringServiceOn {
            get {
                return ResourceManager.GetString("StringServiceOn", resourceCulture);
            }
        }
        
        internal static string StringSpeedButtonConfig {
            get {
                return ResourceManager.GetString("StringSpeedButtonConfig", resourceCulture);
            }
        }
        
        internal static string StringSucceedLogin {
            get {
                return ResourceManager.GetString("StringSucceedLogin", resourceCulture);
            }
        }
        
        internal static string StringSuccessExternalPublicContact {
            get {
                return ResourceManager.GetString("StringSuccessExternalPublicContact", resourceCulture);
            }
        }
        
        internal static string StringSuccessIntraPublicContact {
            get {
                return ResourceManager.GetString("StringSuccessIntraPublicContact", resourceCulture);
            }
        }
        
        internal static string StringSuccessLoadMessageBox {
            get {
                return ResourceManager.GetString("StringSuccessLoadMessageBox", resourceCulture);
            }
        }
        
        internal static string StringSuccessTotalMessageList {
            get {
                return ResourceManager.GetString("StringSuccessTotalMessageList", resourceCulture);
            }
        }
        
        internal static string StringToColume {
            get {
                return ResourceManager.GetString("StringToColume", resourceCulture);
            }
        }
        
        internal static string StringTrialDate {
            get {
                return ResourceManager.GetString("StringTrialDate", resourceCulture);
            }
        }
        
        internal static string StringTrialDateCaption {
            get {
                return ResourceManager.GetString("StringTrialDateCaption", resourceCulture);
            }
        }
        
        internal static string StringTrialExpired {
            get {
                return ResourceManager.GetString("StringTrialExpired", resourceCulture);
            }
        }
        
        internal static string StringTrialExpiredCaption {
            get {
                return ResourceManager.GetString("StringTrialExpiredCaption", resourceCulture);
            }
        }
        
        internal static string StringUnmatchPassword {
            get {
                return ResourceManager.GetString("StringUnmatchPassword", resourceCulture);
            }
        }
        
        internal static string StringWorking {
            get {
                return ResourceManager.GetString("StringWorking", resourceCulture);
            }
        }
    }
}
