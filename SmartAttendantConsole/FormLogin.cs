/*
 * Signs the user in to the presence server (PS) and then the call manager (CM) from a borderless,
 * hand-dragged dialog, and closes with DialogResult.OK only after both logins succeed. A login
 * click saves the typed settings and opens the PS session. From then on, progress arrives as
 * session callbacks in this order: connect, preference request, login (with an optional hashed-key
 * challenge), then the same connect-and-login steps on CM, which also fill in terminals and
 * addresses. Failures close the affected session, re-enable the inputs and may arm a one-shot
 * 15-second retry timer. m_bIsLogging turns the login button into Cancel.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.CallData;
using System.Resources;


namespace SmartAttendantConsole
{
    /// <summary>
    /// Summary description for FormLogin.
    /// </summary>
    public class FormLogin : Form
    {
        //===============================================================================
        // DELIGATE VALUABLE
        //===============================================================================
        public delegate void m_evtSetControlText(Control oControl, String sText);
        /// <summary>
        /// These delegate types, with m_evtSetControlText above, match the signatures of the
        /// methods below that touch controls. Each such method can then re-post itself to the
        /// form's thread through BeginInvoke when a session callback calls it from another thread.
        /// </summary>
        public delegate void m_evtAutoLogin();
        public delegate void m_evtLoginPannelEnableChange(bool bEnable);
        public delegate void m_evtLoginTimeStart(bool bIsStart);
        /// <summary>
        /// Used only to post each owned form's Close through BeginInvoke in InitAfterLogout, so the
        /// forms close after the current handler returns instead of during the loop.
        /// </summary>
        public delegate void m_evtFrmClose();
        /// <summary>
        /// Shared by PSLoginRequest and CMLoginRequest, which both take no arguments.
        /// </summary>
        public delegate void m_evtLoginRequest();
        public delegate void m_evtLoginSuccess();
        /// <summary>
        /// Shared by PSReconnect, CMReconnect and their ByInvalidUser variants, all of which take a
        /// single start/stop flag.
        /// </summary>
        public delegate void m_evtFrmServerReconnect(bool bStart);     // 메신저 서버 재접속 관련..

        //===============================================================================
        // LOCAL VARIABLE
        //===============================================================================
        private ResourceManager m_oResources=null;

        /// <summary>
        /// 로그 아웃을 하였을 때 뜨는 폼인지 아닌지 체크
        /// </summary>
        private bool m_bIsForceLogout;

        // Form 배경 이미지
        private Bitmap m_bmpFormBack;

        // 버튼 이미지(Normal)
        private Bitmap m_bmpLogin_normal;
        private Bitmap m_bmpCancel_normal;
        private Bitmap m_bmpConfig_normal;
        private Bitmap m_bmpClose_normal;

        // 버튼 이미지(Down)
        private Bitmap m_bmpLogin_down;
        private Bitmap m_bmpCancel_down;
        private Bitmap m_bmpConfig_down;
        private Bitmap m_bmpClose_down;

        // 버튼 이미지(Hover)
        private Bitmap m_bmpLogin_hover;
        private Bitmap m_bmpCancel_hover;
        private Bitmap m_bmpConfig_hover;
        private Bitmap m_bmpClose_hover;

        /// <summary>
        /// PS, CM로그인 중인지를 가지고 있음..
        /// </summary>
        private bool m_bIsLogging;

        /// <summary>
        /// 환경 설정을 관리 하는 클래스
        /// </summary>
        private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;

        /// <summary>
        /// 마우스를 움직일때 마우스가 잡은 지점을 기억하고있는 변수
        /// </summary>
        private Point m_oPointRect=new Point(0, 0);

        /// <summary>
        /// 로그인 상황을 보여주는 폼
        /// </summary>
        private FormLogView m_oLogViewFrm;

        /// <summary>
        /// 로그인 과정중 순환 표시를 위한 이미지 리스트
        /// </summary>
        private ArrayList m_oImgProgressList=new ArrayList();

        // 디자이너 컨트롤
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Form controls created in InitializeComponent. The three buttons are drawn from bitmaps,
        /// and m_btnLogin also acts as the Cancel button while m_bIsLogging is true.
        /// </summary>
        private System.Windows.Forms.Button m_btnLogin;
        private System.Windows.Forms.Button m_btnConfig;
        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.CheckBox m_ckbAutoLogin;
        private System.Windows.Forms.CheckBox m_ckbSavePassword;
        private System.Windows.Forms.Label m_lbID;
        private System.Windows.Forms.Label m_lbPassword;
        private System.Windows.Forms.Label m_lbVersion;
        private System.Windows.Forms.TextBox m_tbxID;
        private System.Windows.Forms.TextBox m_tbxPassword;
        /// <summary>
        /// Ticks every 200 ms while a login is in progress and steps m_pbxLoginProgress through the
        /// 16 loaded frames, one full cycle every 3.2 seconds.
        /// </summary>
        private System.Windows.Forms.Timer m_oLoginProgressTimer;
        private System.Windows.Forms.PictureBox m_pbxLoginProgress;
        private System.Windows.Forms.Label m_lbLoginStatus;
        /// <summary>
        /// The two reconnect timers act as one-shots: each Tick handler disables its timer before
        /// retrying, and the Reconnect methods set a 15000 ms interval before enabling it.
        /// </summary>
        private System.Windows.Forms.Timer m_timerCMReconnect;
        private System.Windows.Forms.Timer m_timerPSReconnect;
        /// <summary>
        /// Enabled from FormLogin_Load when auto login is saved. With its 1000 ms interval, the
        /// login starts about one second after the form loads.
        /// </summary>
        private System.Windows.Forms.Timer m_oTimerAutoLogin;
        private System.Windows.Forms.Label m_lbLogin;
        private System.Windows.Forms.Label m_lbConfig;

        //===============================================================================
        // CLASS CONSTRUCTION
        //===============================================================================
        /// <param name="oAttendantConsoleInfoManager"></param>
        /// <param name="oLogViewFrm"></param>
        /// <param name="bIsForceLogoutRestart"></param>
        public FormLogin(AttendantConsoleInfoManager oAttendantConsoleInfoManager, FormLogView oLogViewFrm, bool bIsForceLogoutRestart)
        {
            // Resource set for the localized status and label texts. Every GetString call below
            // uses the culture returned by GlobalizationManager.GetCultureInfo.
            m_oResources = new global::System.Resources.ResourceManager("SmartAttendantConsole.MultiLanguage.FormLogin", typeof(FormLogin).Assembly);
            // InitializeComponent must run first because LoadBitmap and InitBitmap work on the
            // buttons it creates. InitBitmap also reads the normal-state bitmaps that LoadBitmap
            // has just loaded.
            InitializeComponent();
            LoadBitmap();
            InitBitmap();
            m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
            m_oLogViewFrm = oLogViewFrm;
            m_bIsForceLogout = bIsForceLogoutRestart;

            // 로그인 세부칸에 셋팅
            m_tbxID.Text = oAttendantConsoleInfoManager.UserId;
            // Fills the form with the saved credentials and options; m_btnLogin_Click writes them
            // back before each attempt.
            m_tbxPassword.Text = oAttendantConsoleInfoManager.UserPassword;
            m_ckbAutoLogin.Checked = oAttendantConsoleInfoManager.IsAutoLogin;
            m_ckbSavePassword.Checked = oAttendantConsoleInfoManager.IsSavePassword;

            // ID가 Null일때
            if (m_tbxID.Text == String.Empty)
            {
                // Assigning an empty ID to a text box that is already empty raises no TextChanged,
                // so the button state is set here directly rather than left to
                // m_tbxID_TextChanged.
                m_btnLogin.Enabled = false;
            }

            // VERSION을 표기 해줌
            Version v1 = new Version(Application.ProductVersion);
            // Shows all four parts of the product version, for example 1.2.3.4. The login requests
            // further down send only three parts.
            m_lbVersion.Text = "Vesrion:" + String.Format("{0}.{1}.{2}.{3}", v1.Major, v1.Minor, v1.Build, v1.Revision);
        }

        //===============================================================================
        // PRIVATE METHOD
        //===============================================================================

        #region Bitmap관련
        private void LoadBitmap()
        {
            // 로그인 버튼
            m_bmpLogin_normal = new Bitmap(this.GetType(), "Image.FormLogin.Login_N.bmp");
            // Each button has three embedded images chosen by suffix: _N for the normal state, _O
            // for hover and _D for pressed. They are loaded as manifest resources relative to this
            // form's type.
            m_bmpLogin_hover = new Bitmap(this.GetType(), "Image.FormLogin.Login_O.bmp");
            m_bmpLogin_down = new Bitmap(this.GetType(), "Image.FormLogin.Login_D.bmp");

            // 로그인 취소 버튼
            m_bmpCancel_normal = new Bitmap(this.GetType(), "Image.FormLogin.Login_N.bmp");
            m_bmpCancel_hover = new Bitmap(this.GetType(), "Image.FormLogin.Login_O.bmp");
            m_bmpCancel_down = new Bitmap(this.GetType(), "Image.FormLogin.Login_D.bmp");

            // 환경셋팅 버튼
            m_bmpConfig_normal = new Bitmap(this.GetType(), "Image.FormLogin.Config_N.bmp");
            m_bmpConfig_hover = new Bitmap(this.GetType(), "Image.FormLogin.Config_O.bmp");
            m_bmpConfig_down = new Bitmap(this.GetType(), "Image.FormLogin.Config_D.bmp");

            // 닫기버튼
            m_bmpClose_normal = new Bitmap(this.GetType(), "Image.FormLogin.Close_N.bmp");
            m_bmpClose_hover = new Bitmap(this.GetType(), "Image.FormLogin.Close_O.bmp");
            m_bmpClose_down = new Bitmap(this.GetType(), "Image.FormLogin.Close_D.bmp");

            // 로그인 진행 이미지
            for (int i=0; i < 16; i++ )
            {
                // Resource names run from 1 to 16 while list indexes run from 0 to 15. The
                // progress tick handler wraps after index 15, so the frame count must stay 16 in
                // both places.
                string s = "Image.FormLogin.Progress." + (i + 1) + ".bmp";
                m_oImgProgressList.Add(new Bitmap(this.GetType(), s));
            }
        }
        //=========================
        private void InitBitmap()
        {
            // Applies each button's normal-state image through BitmapRegion.CreateControlRegion.
            // The mouse handlers below repeat the same call with the hover and pressed images to
            // switch a button's look.
            BitmapRegion.CreateControlRegion(m_btnLogin, m_bmpLogin_normal);
            BitmapRegion.CreateControlRegion(m_btnConfig, m_bmpConfig_normal);
            BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_normal);
        }
        //=========================
        private void ButtonDownBitmap(object sender)
        {
            // Matches the sender by reference; events from any control other than the three
            // buttons are ignored. The same dispatch is repeated in the hover and normal variants
            // below.
            if (sender == m_btnLogin)
            {
                BitmapRegion.CreateControlRegion(m_btnLogin, m_bmpLogin_down);
            }
            else if (sender == m_btnConfig)
            {
                BitmapRegion.CreateControlRegion(m_btnConfig, m_bmpConfig_down);
            }
            else if (sender == m_btnClose)
            {
                BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_down);
            }
        }
        //=========================
        private void ButtonHoverBitmap(object sender)
        {
            if (sender == m_btnLogin)
            {
                BitmapRegion.CreateControlRegion(m_btnLogin, m_bmpLogin_hover);
            }
            else if (sender == m_btnConfig)
            {
                BitmapRegion.CreateControlRegion(m_btnConfig, m_bmpConfig_hover);
            }
            else if (sender == m_btnClose)
            {
                BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_hover);
            }
        }
        //=========================
        private void ButtonNormalBitmap(object sender)
        {
            if (sender == m_btnLogin)
            {
                BitmapRegion.CreateControlRegion(m_btnLogin, m_bmpLogin_normal);
            }
            else if (sender == m_btnConfig)
            {
                BitmapRegion.CreateControlRegion(m_btnConfig, m_bmpConfig_normal);
            }
            else if (sender == m_btnClose)
            {
                BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_normal);
            }
        }
        #endregion
        #region 이벤트
        /// <summary>
        /// 마우스 좌 버튼을 눌렀을때 잡은 지점의 X,Y를 기억하고있음 (m_oPointRect)
        /// 참고 : FormLogin_MouseMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLogin_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the grab point in client coordinates. FormLogin_MouseMove keeps this point
            // under the cursor while dragging.
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;
        }
        /// <summary>
        /// 마우스를 움직일때 폼 이동
        /// 참고 : FormLogin_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLogin_MouseMove(object sender, MouseEventArgs e)
        {
            // The form has no border (FormBorderStyle.None), so it is moved by hand while the left
            // button is held. The new location is the old location plus the cursor's offset from
            // the grab point. Example: grabbed at (10,5), cursor now at (14,8), so the form moves
            // by (4,3).
            if (e.Button == MouseButtons.Left)
            {
                Point loc = this.Location;
                Point move=new Point(loc.X + e.X - m_oPointRect.X, this.Location.Y + e.Y - m_oPointRect.Y);
                this.Location = move;
            }
        }
        /// <summary>
        /// 이벤트 - 키보드 입력 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 엔터키를 눌렀을때
            if (e.KeyChar == '\r')
            {
                // KeyPreview is on, so the form sees Enter from any control. Enter only moves
                // focus to the login button; the button must still be pressed to log in.
                m_btnLogin.Focus();
            }
        }
        /// <summary>
        /// 키다운
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // F12
            // LogView가 보여있는지 체크하고, 보여있다면 상태를 위로 올려주고
            // LogView가 보여 있지 않다면, LogView를 호출해줌
            if (e.KeyData == Keys.F12)
            {
                // F12 brings the log view forward if it is already shown, or makes it visible
                // otherwise.
                if (m_oLogViewFrm.Visible)
                {
                    m_oLogViewFrm.Activate();
                }
                else
                {
                    m_oLogViewFrm.Visible = true;
                }
            }
        }
        /// <summary>
        /// The four button mouse handlers switch only the bitmap region. MouseUp returns to the
        /// normal image, not the hover image, even while the pointer is still over the button.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            ButtonDownBitmap(sender);
        }
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            ButtonNormalBitmap(sender);
        }
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            ButtonHoverBitmap(sender);
        }
        private void Button_MouseLeave(object sender, EventArgs e)
        {
            ButtonNormalBitmap(sender);
        }
        /// <summary>
        /// 종료 버튼 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClose_Click(object sender, EventArgs e)
        {
            // Tears down both sessions, event subscriptions and owned forms before closing with
            // Abort, so no session callback reaches the form after it closes.
            InitAfterLogout();

            // 로그인창 종료
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
        /// <summary>
        /// 로그인 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnLogin_Click(object sender, EventArgs e)
        {
            // The same button acts as Login while m_bIsLogging is false and as Cancel while it is
            // true. LoginPannelEnableChange keeps the flag and the button label in step.
            if (m_bIsLogging == false)
            {
                // Stops any pending PS retry, so a manual click or a timer-driven retry does not
                // leave a second retry queued.
                PSReconnect(false);

                // 유효성 체크
                if (m_tbxID.Text.Length == 0)
                {
                    // Validation failures only show a message. The panel stays enabled and no
                    // session is opened.
                    SetControlText(m_lbLoginStatus, m_oResources.GetString("StringEnterId", GlobalizationManager.GetCultureInfo()));
                    return;
                }
                else if (m_tbxPassword.Text.Length == 0)
                {
                    SetControlText(m_lbLoginStatus, m_oResources.GetString("StringInputPassword", GlobalizationManager.GetCultureInfo()));
                    return;
                }
                // 로그인 시작 설정 및 버튼막기
                LoginTimerStart(true);
                LoginPannelEnableChange(false);
                SetControlText(m_lbLoginStatus, m_oResources.GetString("StringLogingOn", GlobalizationManager.GetCultureInfo()));

                // 환경정보의 성정을 사람이 상태에 로그인 , 자동 로그인 셋팅
                m_oAttendantConsoleInfoManager.UserId = m_tbxID.Text;
                m_oAttendantConsoleInfoManager.UserPassword = m_tbxPassword.Text;
                m_oAttendantConsoleInfoManager.IsAutoLogin = m_ckbAutoLogin.Checked;
                m_oAttendantConsoleInfoManager.IsSavePassword = m_ckbSavePassword.Checked;

                // 로그인 정보 저장
                m_oAttendantConsoleInfoManager.SaveData();

                // Get TryPresenceServer
                ServerItem oTryPresenceServer = m_oAttendantConsoleInfoManager.getTryPresenceServer();
                // Null when no presence server can be tried. The animation stops and the panel is
                // restored, so the user can open the configuration.
                if (oTryPresenceServer == null)
                {
                    SetControlText(m_lbLoginStatus, m_oResources.GetString("StringConfigurePresenceServer", GlobalizationManager.GetCultureInfo()));
                    LoginTimerStart(false);
                    LoginPannelEnableChange(true);
                    return;
                }
                //=========================
                // PS-SELDALIO 세션 연결
                SessionPSEventManager.SessionEvent += new SessionPSEventManager._sessionEvent(PSSessionEvent);
                // A false result is an immediate connect failure. The session is closed, the next
                // presence server is selected, and a 15-second retry is armed. On success this
                // method simply returns, and the login continues when the connect callback
                // arrives.
                if (SSCPPSSession.InitializeSession(this.Handle, oTryPresenceServer.IP, oTryPresenceServer.PORT) == false)
                {
                    Logger.Info("UI", "======== Presence server not connected.");
                    SetControlText(m_lbLoginStatus, m_oResources.GetString("StringPresenceNotConnect", GlobalizationManager.GetCultureInfo()));
                    LoginTimerStart(false);
                    LoginPannelEnableChange(true);
                    SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
                    SSCPPSSession.CloseSession();
                    m_oAttendantConsoleInfoManager.setTryNextPresenceServer();
                    PSReconnect(true);
                    return;
                }
            }
            // CANCEL BUTTON
            else
            {
                // Cancel sends a normal logout for the saved user, clears the status text and
                // stops any CM retry. It then blocks the form's thread for one second before
                // InitAfterLogout closes both sessions and resets the panel.
                SSCPPSProvider.SeldalioReqLogout(m_oAttendantConsoleInfoManager.UserId, LogoutCause.LogoutCause_Normal, 0);
                SetControlText(m_lbLoginStatus, "");
                CMReconnect(false);
                System.Threading.Thread.Sleep(1000);
                InitAfterLogout();
            }
        }
        /// <summary>
        /// 환경셋팅 버튼 - CALLMANAGER탭으로 연결됨
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnConfig_Click(object sender, EventArgs e)
        {
            // The configuration dialog is owned by this form, so InitAfterLogout's loop over
            // OwnedForms would also close it. It opens on the CallManager tab.
            FormConfiguration frm = new FormConfiguration(m_oAttendantConsoleInfoManager);
            frm.Owner = this;
            // 환경셋팅 CALL하면 CALLMANAGER쪽 탭 속성을 보여줌
            frm.SelectTab(ConfigTabTypes.CallManager);
            frm.ShowDialog();
            // A Yes result from the configuration dialog closes this form with Abort, the same
            // result as the close button.
            if (frm.DialogResult == DialogResult.Yes)
            {
                // 다시 로그인창으로 가서 로그인한다
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        #endregion
        

        #region 타이머 관련
        /// <summary>
        /// 로그인 과정에서 순환되는 이미지 관련
        /// 참고 : LoginTimerStart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_oLoginProgressTimer_Tick(object sender, EventArgs e)
        {
            // 이미지를 순환을 위해서 아래와같이함 Tag를 통해 이미지가 이 숫자를 벗어나면
            //  처음 이미지를 셋팅 아니면, 다음 이미지로 바꿔 줌
            if (m_pbxLoginProgress.Tag == null)
            {
                // The PictureBox Tag holds the index of the frame being shown; null means the
                // first tick, so frame 0 is shown. Trace: Tag 14 shows frame 15 and stores 15, and
                // the next tick sees 15, which is at least 15, so it wraps to 0. Tag is never
                // cleared, so a restarted animation resumes where it stopped.
                m_pbxLoginProgress.Image = (Bitmap)m_oImgProgressList[0];
                m_pbxLoginProgress.Tag = 0;
            }
            else
            {
                int nTag = (int)m_pbxLoginProgress.Tag;
                if (nTag >= 15)
                {
                    m_pbxLoginProgress.Image = (Bitmap)m_oImgProgressList[0];
                    m_pbxLoginProgress.Tag = 0;
                }
                else
                {
                    m_pbxLoginProgress.Image = (Bitmap)m_oImgProgressList[nTag + 1];
                    m_pbxLoginProgress.Tag = ((nTag + 1));
                }
            }
        }
        //===============================================================================
        /// <summary>
        /// ID 입력에 따라 로그인 버튼 활성 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tbxID_TextChanged(object sender, EventArgs e)
        {
            // The login button is enabled only while the ID is non-empty. An empty password is
            // caught only when the button is clicked.
            if (m_tbxID.Text == String.Empty)
            {
                m_btnLogin.Enabled = false;
            }
            else
            {
                m_btnLogin.Enabled = true;
            }
        }
        //===============================================================================
        /// <summary>
        /// 비밀번호 입력 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tbxPassword_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 자동로그인 타이머
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_oTimerAutoLogin_Tick(object sender, EventArgs e)
        {
            Logger.Info("UI", "=====================================================================");
            Logger.Info("UI", "============================== Auto Login Start...");
            Logger.Info("UI", "=====================================================================");

            // Disabled before logging in so auto login fires once. PerformClick in AutoLogin
            // raises Click only if the button can be selected, so an empty saved ID, which
            // disables the button, means nothing happens.
            m_oTimerAutoLogin.Enabled = false;
            AutoLogin();
        }
        //===============================================================================
        /// <summary>
        /// CM 서버에 로그인 요청
        /// </summary>
        private void m_timerCMReconnect_Tick(object sender, EventArgs e)
        {
            // Disabled first so the retry fires once. CMLoginRequest then reopens the CM session
            // to whichever server the failure handler advanced to, while the PS login stays in
            // place.
            m_timerCMReconnect.Enabled = false;
            Logger.Info("UI", "=====================================================================");
            Logger.Info("UI", "============================== CM Reconnecting...");
            Logger.Info("UI", "=====================================================================");
            CMLoginRequest();
        }
        /// <summary>
        /// PS 서버에 로그인 요청
        /// </summary>
        private void m_timerPSReconnect_Tick(object sender, EventArgs e)
        {
            // The PS retry reruns the whole login click with the timer as sender. Each place that
            // arms this timer also resets m_bIsLogging to false, directly or through
            // LoginPannelEnableChange(true) or InitAfterLogout, so the rerun takes the login
            // branch and not the cancel branch.
            m_timerPSReconnect.Enabled = false;
            Logger.Info("UI", "=====================================================================");
            Logger.Info("UI", "============================== PS Reconnecting...");
            Logger.Info("UI", "=====================================================================");
            m_btnLogin_Click(sender, e);
        }
        #endregion

        #region 델리게이트
        /// <summary>
        /// 자동 로그인 실행
        /// </summary>
        private void AutoLogin()
        {
            // The pattern used by every method in this region: off the form's thread it posts
            // itself with BeginInvoke and returns at once, so the work runs later on the form's
            // thread. On the form's thread it does the work directly.
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtAutoLogin(AutoLogin));
            }
            else
            {
                m_btnLogin.PerformClick();
            }
        }
        /// <summary>
        /// 로그인 과정에서 타이머를 실행시키기 위함
        /// </summary>
        /// <param name="bIsStart"></param>
        private void LoginTimerStart(bool bIsStart)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtLoginTimeStart(LoginTimerStart), bIsStart);
            }
            else
            {
                // Starts or stops the progress animation; the current frame is left on screen when
                // it stops.
                m_oLoginProgressTimer.Enabled = bIsStart;
            }
        }
        //=========================
        /// <summary>
        /// 로그인 과정중 버튼들 활성 변경
        /// </summary>
        /// <param name="bEnable"></param>
        private void LoginPannelEnableChange(bool bEnable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtLoginPannelEnableChange(LoginPannelEnableChange), bEnable);
            }
            else
            {
                // Disables every input except the login button itself, which must stay clickable
                // so it can act as Cancel during a login.
                m_ckbSavePassword.Enabled = bEnable;
                m_ckbAutoLogin.Enabled = bEnable;
                m_tbxID.Enabled = bEnable;
                m_tbxPassword.Enabled = bEnable;
                m_btnClose.Enabled = bEnable;
                m_btnConfig.Enabled = bEnable;

                Logger.Info("UI", " === bEnable["+bEnable+"]");
                Logger.Info("UI", " === m_bIsLogging[" + m_bIsLogging + "]");

                if (bEnable == false)
                {
                    // Disabling the panel relabels the button as Cancel, and enabling it restores
                    // the Login text.
                    m_lbLogin.Text = m_oResources.GetString("StringLoginCancel", GlobalizationManager.GetCultureInfo());
                }
                else
                {
                    m_lbLogin.Text = m_oResources.GetString("StringLogin", GlobalizationManager.GetCultureInfo());
                }
                // m_bIsLogging is set from the panel state here; false re-enables everything and
                // makes the next click a login. Several handlers also set the flag directly.
                m_bIsLogging = !bEnable;
            }
        }
        //=========================
        /// <summary>
        /// 로그인 단계 표시 텍스트 처리 화면처리에 해당하는 컨트롤 내용을 변경
        /// </summary>
        /// <param name="oControl"></param>
        /// <param name="sText"></param>
        private void SetControlText(Control oControl, String sText)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtSetControlText(SetControlText), oControl, sText);
            }
            else
            {
                // Runs on the form's thread, so session callbacks can report status through this
                // method whatever thread they arrive on.
                oControl.Text = sText;
            }
        }
        //=========================
        /// <summary>
        /// 성공적으로 로그인 , 일단 CM/PS서버에 로그인하고, 로그인 정보 올리기 까지와서 사용가능
        /// 로그인 폼을 종료함
        /// CONTROLLER관련
        /// </summary>
        private void LoginSuccess()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtLoginSuccess(LoginSuccess));
            }
            else
            {
                //=========================
                SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                // Both handlers are removed before closing with OK, so later session events no
                // longer reach this form. The sessions themselves are not closed here, so the
                // logins made during this dialog remain.
                SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
                DialogResult = DialogResult.OK;
                //=========================
                Close();
            }
        }

        //=========================
        /// <summary>
        /// Presence 서버에 로그인 요청
        /// CONTROLLER관련
        /// </summary>
        private void PSLoginRequest()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtLoginRequest(PSLoginRequest));
            }
            else
            {
                // Reruns the login click. Its one caller runs InitAfterLogout first, which clears
                // m_bIsLogging, so the click takes the login branch.
                this.m_btnLogin_Click(this, new EventArgs());
            }
        }
        //=========================
        /// <summary>
        /// Callmanager 서버에 로그인 요청, CONTROLLER관련
        /// </summary>
        private void CMLoginRequest()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtLoginRequest(CMLoginRequest));
            }
            else
            {
                try
                {
                    // The CM step starts only after a PS login has succeeded, or on a CM retry.
                    // With no call manager to try, the PS session is also closed, because this
                    // form finishes only when both logins succeed.
                    ServerItem oTryCallManagerServer = m_oAttendantConsoleInfoManager.getTryCallManagerServer();
                    if (oTryCallManagerServer == null)
                    {
                        SetControlText(m_lbLoginStatus, m_oResources.GetString("StringConfigureCallManager", GlobalizationManager.GetCultureInfo()));
                        LoginTimerStart(false);
                        LoginPannelEnableChange(true);

                        SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
                        SSCPPSSession.CloseSession();

                        return;
                    }
                    //=========================
                    // CM-SELDALIO 세션 연결
                    SessionCMEventManager.SessionEvent += new SessionCMEventManager._sessionEvent(CMSessionEvent);
                    // On an immediate connect failure, only the CM session is closed and a
                    // 15-second CM retry is armed. The PS login, the animation and the disabled
                    // panel are left as they are while waiting.
                    if (SSCPCMSession.InitializeSession(this.Handle, oTryCallManagerServer.IP, oTryCallManagerServer.PORT) == false)
                    {
                        Logger.Info("UI", "======== Call Manager not connected.");

                        SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                        SSCPCMSession.CloseSession();
                        CMReconnect(true);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while opening the CM session is logged with its stack trace.
                    // The status text is cleared and the CM session closed; no retry is armed on
                    // this path.
                    Logger.Error("UI", ex.StackTrace.ToString());
                    SetControlText(m_lbLoginStatus, "");
                    SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                    SSCPCMSession.CloseSession();
                }
            }
        }
        //=========================
        /// <summary>
        /// PS 서버에 재접속 대기 타이머 시작 및 중지
        /// </summary>
        /// <param name="bStart"></param>
        private void PSReconnect(bool bStart)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new m_evtFrmServerReconnect(PSReconnect), bStart);
            }
            else
            {
                if (bStart)
                {
                    Logger.Info("UI", "=====================================================================");
                    Logger.Info("UI", "===== 메신저 PS 재접속 대기 타이머 시작");
                    Logger.Info("UI", "=====================================================================");
                    // Both PS retry paths wait 15000 ms, that is 15 seconds, before the tick
                    // handler reruns the login. Calling with false only disables the timer, which
                    // cancels a retry that has not fired yet.
                    int nIntervalSec = 15000;
                    Logger.Info("UI", "===== 메신저 PS 재접속 대기 타임[" + nIntervalSec + "]MSec");
                    m_timerPSReconnect.Interval = nIntervalSec;
                    m_timerPSReconnect.Enabled = bStart;
                }
                else
                {
                    Logger.Info("UI", "==================================================================");
                    Logger.Info("UI", "== 메신저 PS 재접속 대기 타이머 중지");
                    Logger.Info("UI", "==================================================================");
                    m_timerPSReconnect.Enabled = bStart;
                }
            }
        }
        //=========================
        /// <summary>
        /// CM 서버에 재접속 대기 타이머 시작 및 중지
        /// </summary>
        /// <param name="bStart"></param>
        private void CMReconnect(bool bStart)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtFrmServerReconnect(CMReconnect), bStart);
            }
            else
            {
                if (bStart)
                {
                    Logger.Info("UI", "=====================================================================");
                    Logger.Info("UI", "===== 메신저 CM 재접속 대기 타이머 시작");
                    Logger.Info("UI", "=====================================================================");
                    // Same 15-second one-shot as PSReconnect, but on the CM timer, whose tick
                    // calls CMLoginRequest instead of rerunning the full login.
                    int nIntervalSec = 15000;
                    Logger.Info("UI", "===== 메신저 CM 재접속 대기 타임[" + nIntervalSec + "]MSec");
                    m_timerCMReconnect.Interval = nIntervalSec;
                    m_timerCMReconnect.Enabled = bStart;
                }
                else
                {
                    Logger.Info("UI", "==================================================================");
                    Logger.Info("UI", "== 메신저 CM 재접속 대기 타이머 중지");
                    Logger.Info("UI", "==================================================================");
                    m_timerCMReconnect.Enabled = bStart;
                }
            }
        }
        //=========================
        /// <summary>
        /// 로그인 실패 유저 정보 오류일때
        /// PS 서버에 재접속 대기 타이머 시작 및 중지
        /// </summary>
        /// <param name="bStart"></param>
        private void PSReconnectByInvalidUser(bool bStart)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtFrmServerReconnect(PSReconnectByInvalidUser), bStart);
            }
            else
            {
                if (bStart)
                {
                    Logger.Info("UI", "=====================================================================");
                    Logger.Info("UI", "===== 메신저 PS 재접속 대기 타이머 시작");
                    Logger.Info("UI", "=====================================================================");
                    Logger.Info("UI", "===== 메신저 PS 재접속 대기 타임[" + 15000 + "]MSec");
                    // Does the same as PSReconnect on the same timer with the same interval. It is
                    // the entry point used when the PS rejects the user as unknown.
                    m_timerPSReconnect.Interval = 15000;
                    m_timerPSReconnect.Enabled = bStart;
                }
                else
                {
                    Logger.Info("UI", "==================================================================");
                    Logger.Info("UI", "== 메신저 PS 재접속 대기 타이머 중지");
                    Logger.Info("UI", "==================================================================");
                    m_timerPSReconnect.Enabled = bStart;
                }
            }
        }
        //=========================
        /// <summary>
        /// 로그인 실패 유저 정보 오류일때
        /// CM 서버에 재접속 대기 타이머 시작 및 중지
        /// </summary>
        /// <param name="bStart"></param>
        private void CMReconnectByInvalidUser(bool bStart)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new m_evtFrmServerReconnect(CMReconnectByInvalidUser), bStart);
            }
            else
            {
                if (bStart)
                {
                    Logger.Info("UI", "=====================================================================");
                    Logger.Info("UI", "===== 메신저 CM 재접속 대기 타이머 시작");
                    Logger.Info("UI", "=====================================================================");
                    Logger.Info("UI", "===== 메신저 CM 재접속 대기 타임[" + 15000 + "]MSec");
                    // Does the same as CMReconnect; it is called when the CM rejects the user as
                    // unknown.
                    m_timerCMReconnect.Interval = 15000;
                    m_timerCMReconnect.Enabled = bStart;
                }
                else
                {
                    Logger.Info("UI", "==================================================================");
                    Logger.Info("UI", "== 메신저 CM 재접속 대기 타이머 중지");
                    Logger.Info("UI", "==================================================================");
                    m_timerCMReconnect.Enabled = bStart;
                }
            }
        }
        //=========================
        #endregion

        #region 이벤트처리
        /// <summary>
        /// CM 세션 이벤트를 받는 곳
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmdType"></param>
        /// <param name="target"></param>
        /// <param name="requestMsg"></param>
        /// <param name="arg"></param>
        private void CMSessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
        {
            try
            {
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Main CM Session Event cmd[" + cmd + "] cmdType[" + cmdType + "] target[" + target + "]");
                Logger.Info("UI", "===========================================================================================");

                // Only messages whose target is 0 are handled; others are logged and dropped.
                // Command codes not listed in the switch are ignored without logging.
                if (target == 0)
                {
                    switch (cmd)
                    {
                        case (int)Cmds.SELDALIO_Login:                             // 로그인
                            Event_CMLogin(arg);
                            break;
                        case (int)Cmds.SELDALIO_Logout:                            // 로그아웃
                            Event_CMLogout(arg);
                            break;
                        case (int)Cmds.SELDALIO_ForceLogout:                       // 강제 로그아웃
                            Event_CMForceLogout(arg);
                            break;
                        case (int)Cmds.SELDALIO_CMPreferenceUpdate:                // CM preference 정보 업데이트
                            Event_CMPreferenceUpdate(arg);
                            break;
                        case (int)Cmds.SELDALIO_CMStatusUpdate:                    // CM Status 정보 업데이트
                            Event_CMStatusUpdate(arg);
                            break;
                        case (int)Cmds.SELDALIO_ConnectOk:                         // 서버 접속 성공
                            Event_CMConnedtOk(arg);
                            break;
                        case (int)Cmds.SELDALIO_ConnectFail:                       // 서버 접속 실패
                            Event_CMConnectFail(arg);
                            break;
                        case (int)Cmds.SELDALIO_Disconnect:                        // 서버 접속 에러
                            Event_CMDisconnect(arg);
                            break;
                    }
                }
                else
                {
                    Logger.Info("UI", "===== Not matched target message! cmd[" + cmd + "] target[" + target + "]");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UI", ex.StackTrace);
                // Exceptions from the CM handlers are logged and then rethrown to the code that
                // raised the session event.
                throw ex;
            }
        }
        //=========================
        /// <summary>
        /// PS의 세션 이벤트를 가지고 있는 곳
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmdType"></param>
        /// <param name="target"></param>
        /// <param name="requestMsg"></param>
        /// <param name="arg"></param>
        private void PSSessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
        {
            try
            {
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Main PS Session Event cmd[" + cmd + "] cmdType[" + cmdType + "] target[" + target + "]");
                Logger.Info("UI", "===========================================================================================");

                // Same dispatch as CMSessionEvent but for the PS session. It handles a PS
                // preference reply instead of the two CM preference and status updates.
                if (target == 0)
                {
                    switch (cmd)
                    {
                        case (int)Cmds.SELDALIO_Login:                             // 로그인
                            Event_PSLogin(arg);
                            break;
                        case (int)Cmds.SELDALIO_Logout:                            // 로그아웃
                            Event_PSLogout(arg);
                            break;
                        case (int)Cmds.SELDALIO_ForceLogout:                       // 강제 로그아웃
                            Event_PSForceLogout(arg);
                            break;
                        case (int)Cmds.SELDALIO_PSPreference:                      // PS preference
                            Event_PSPreference(arg);
                            break;
                        case (int)Cmds.SELDALIO_ConnectOk:                         // 서버 접속 성공
                            Event_PSConnedtOk(arg);
                            break;
                        case (int)Cmds.SELDALIO_ConnectFail:                       // 서버 접속 실패
                            Event_PSConnectFail(arg);
                            break;
                        case (int)Cmds.SELDALIO_Disconnect:                        // 서버 접속 에러
                            Event_PSDisconnect(arg);
                            break;
                    }
                }
                else
                {
                    Logger.Info("UI", "===== Not matched target message! cmd[" + cmd + "] target[" + target + "]");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UI", ex.StackTrace);
                throw ex;
            }
        }
        //=========================
        /// <summary>
        /// CM 연결 성공시
        /// </summary>
        /// <param name="argument"></param>
        public void Event_CMConnedtOk(object argument)
        {
            Logger.Info("UI", "==================================================================");
            Logger.Info("UI", "===== CM Connected!!");
            Logger.Info("UI", "==================================================================");

            // Once the CM connection is up, this sends the first login with the stored password
            // and an empty authentication key. The version sent has three parts, for example 1.2.3
            // from product version 1.2.3.4. The reply arrives as a SELDALIO_Login event handled by
            // Event_CMLogin.
            int nBindLocalPort = SSCPCMSession.getBindLocalPort();
            string nLocalIp = SSCPCMSession.getLocalIp();
            Version v1 = new Version(Application.ProductVersion);
            string strProdSELDALIOVer = String.Format("{0}.{1}.{2}", v1.Major, v1.Minor, v1.Build);
            SSCPCMProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId,
                                              m_oAttendantConsoleInfoManager.UserPassword,
                                              strProdSELDALIOVer, nLocalIp, nBindLocalPort, m_oAttendantConsoleInfoManager.UpdateTryCount, "", 0);
        }
        //=========================
        /// <summary>
        /// CM 연결 실패시
        /// </summary>
        /// <param name="argument"></param>
        public void Event_CMConnectFail(object argument)
        {
            Logger.Info("UI", "==================================================================");
            Logger.Info("UI", "===== CM MSConnectFail!!");
            Logger.Info("UI", "==================================================================");

            // Moves to the next call manager in the configured list, arms the 15-second CM retry,
            // waits one second and closes only the CM session. The PS login is kept.
            m_oAttendantConsoleInfoManager.setTryNextCallManagerServer();
            CMReconnect(true);
            System.Threading.Thread.Sleep(1000);
            InitAfterCMDisconnect();
        }
        //=========================
        /// <summary>
        /// CM 로그인 관련 
        /// </summary>
        /// <param name="argument"></param>
        private void Event_CMLogin(object argument)
        {
            // A direct cast, so an argument of another type throws; a null argument passes the
            // cast and is skipped by the check below.
            SELDALIOLogin oSELDALIORes = (SELDALIOLogin)argument;
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event CM Login");
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "**** Event_Login Time:" + DateTime.Now.ToString());

            if (oSELDALIORes == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            bool b = false;
            // Any non-zero ResultId is a failure. Each failure code picks a localized reason, and
            // some also arm a CM retry.
            if (oSELDALIORes.ResultId != 0)
            {
                Logger.Info("UI", "Login 실패! resultCode[" + oSELDALIORes.ResultId + "]");

                string sFailureReason = String.Empty;
                switch (oSELDALIORes.ResultId)
                {
                    case (int)SeldalioResultCode.FAIL_NOT_EXIST_USER:
                        sFailureReason = m_oResources.GetString("StringNotExitId", GlobalizationManager.GetCultureInfo());
                        CMReconnectByInvalidUser(true);
                        break;
                    case (int)SeldalioResultCode.FAIL_PASSWORD_UNMATCHED:
                        sFailureReason = m_oResources.GetString("StringInvalidPassword", GlobalizationManager.GetCultureInfo());
                        break;
                    case (int)SeldalioResultCode.FAIL_NOT_EXIST_TERMINAL:
                        sFailureReason = m_oResources.GetString("StringNotExistTerminal", GlobalizationManager.GetCultureInfo());
                        break;
                    case (int)SeldalioResultCode.FAIL_ALREADY_EXIST_SESSION:
                        sFailureReason = m_oResources.GetString("StringExistUser", GlobalizationManager.GetCultureInfo());
                        break;
                    case (int)SeldalioResultCode.FAIL_SERVER_OUT_OF_SERVICE:
                        sFailureReason = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo());
                        CMReconnect(true);
                        break;
                    case (int)SeldalioResultCode.FAIL_OUT_OF_SERVICE:
                        sFailureReason = m_oResources.GetString("StringNotConnectCallManager", GlobalizationManager.GetCultureInfo());
                        CMReconnect(true);
                        break;
                    case (int)SeldalioResultCode.FAIL_AUTHKEY_UNMATCHED:
                        sFailureReason = m_oResources.GetString("StringUnmatchPassword", GlobalizationManager.GetCultureInfo());
                        CMReconnect(true);
                        break;
                    case (int)SeldalioResultCode.FAIL_UNAUTHORIZED:
                        // FAIL_UNAUTHORIZED with a non-empty key is a challenge rather than a
                        // final failure: b is set, and the login is sent again below with the
                        // password hashed using that key.
                        if (oSELDALIORes.AuthencationKey != String.Empty)
                        {
                            Logger.Info("UI", "Login AuthenticationKey[" + oSELDALIORes.AuthencationKey + "]");
                            b = true;
                            sFailureReason = m_oResources.GetString("StringAuthenticationPassword", GlobalizationManager.GetCultureInfo());
                        }
                        else
                        {
                            sFailureReason = m_oResources.GetString("StringAuthenticationFail", GlobalizationManager.GetCultureInfo());
                            Trace.WriteLine("Login AuthenticationKey is empty...");
                        }
                        break;
                    case (int)SeldalioResultCode.FAIL_UPGRADE_REQUIRE:
                        // Leaves the reason empty. Because the error block below skips this code,
                        // processing continues into the success steps that follow.
                        break;
                    default:
                        sFailureReason = m_oResources.GetString("StringFailLogin", GlobalizationManager.GetCultureInfo());
                        break;
                }
                SetControlText(m_lbLoginStatus, sFailureReason);

                //=========================
                if (b == true)
                {
                    // The challenge answer is the lowercase MD5 hex of the password, ":@", the key
                    // and "@". For password abc and key k1, the text hashed is abc:@k1@. The
                    // method returns and waits for the next login reply.
                    string sEncPassword = "";
                    string password = "";
                    password = m_oAttendantConsoleInfoManager.UserPassword + ":@" + oSELDALIORes.AuthencationKey + "@";
                    sEncPassword = AuthencationStringByMD5(password);

                    int nBindLocalPort = SSCPCMSession.getBindLocalPort();
                    string nLocalIp = SSCPCMSession.getLocalIp();
                    Version v1 = new Version(Application.ProductVersion);
                    string strProdSELDALIOVer = String.Format("{0}.{1}.{2}", v1.Major, v1.Minor, v1.Build);
                    SSCPCMProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId, sEncPassword, strProdSELDALIOVer, nLocalIp, nBindLocalPort, m_oAttendantConsoleInfoManager.UpdateTryCount, oSELDALIORes.AuthencationKey, 0);
                    return;
                }

                // ERROR
                if (oSELDALIORes.ResultId != (int)SeldalioResultCode.FAIL_UPGRADE_REQUIRE)
                {
                    // Other failures stop the animation and close the CM session. The reason shown
                    // above stays on screen, and the PS session is left open.
                    LoginTimerStart(false);

                    SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                    SSCPCMSession.CloseSession();
                    return;
                }
            }

            // On success, the update try count is reset and saved before the device list is
            // processed.
            m_oAttendantConsoleInfoManager.UpdateTryCount = 0;
            m_oAttendantConsoleInfoManager.SaveData();

            // HasTerminal is false when the user has no devices and true otherwise.
            // TerminalManager is reinitialized before the devices from this reply are added.
            if (oSELDALIORes.DeviceList.Count == 0)
            {
                Logger.Info("UI", "==== 유저에 할당된 Device 없음!");
                m_oAttendantConsoleInfoManager.HasTerminal = false;
            }
            TerminalManager.initialize();
            //-----------------------------
            // Terminal 정보 설정
            ArrayList termIdList = oSELDALIORes.DeviceList;
            if (oSELDALIORes.DeviceList.Count > 0)
            {
                m_oAttendantConsoleInfoManager.HasTerminal = true;
            }

            int nTermId = 0;
            string sPhoneNumber = String.Empty;
            for (int i = 0; i < oSELDALIORes.DeviceList.Count; i++)
            {
                DeviceItem deviceItem = (DeviceItem)termIdList[i];
                Terminal oTerminal = new Terminal(deviceItem.Id, deviceItem.Name, deviceItem.IP);
                oTerminal._deviceType = deviceItem.Type;
                oTerminal._isRunning = deviceItem.StatusOn;
                Logger.Info("UI", "==== Terminal[" + oTerminal._id + "] Type [" + oTerminal._deviceType + "] IP[" + oTerminal._ip + "] Status[" + oTerminal._isRunning + "]");

                // The default terminal is the first device unless the saved DefaultTerminalId
                // matches a later one. Example: devices 7 and 9 with saved default 9 give 9; with
                // saved default 5 they give 7. With no devices, the saved value becomes 0.
                if (i == 0) { nTermId = deviceItem.Id; }
                if (m_oAttendantConsoleInfoManager.DefaultTerminalId == deviceItem.Id) { nTermId = deviceItem.Id; }

                for (int j = 0; j < deviceItem.AddressList.Count; j++)
                {
                    string sAddress = (string)deviceItem.AddressList[j];
                    // The default phone number is chosen the same way: the first address of the
                    // first device, unless the saved number appears in any device's list. Every
                    // address is also added to AddressList with status Call_Unknown and attached
                    // to its terminal.
                    if ((i == 0) && (j == 0)) { sPhoneNumber = sAddress; }
                    if (m_oAttendantConsoleInfoManager.DefaultPhoneNumber == sAddress) { sPhoneNumber = sAddress; }

                    AddressInfo oPhoneNumber = new AddressInfo(sAddress, UserStatus.Call_Unknown);
                    m_oAttendantConsoleInfoManager.AddressList.Add(oPhoneNumber);

                    Address oAddress = new Address(sAddress, "");
                    oTerminal.addAddress(oAddress);
                }
                TerminalManager.addTerminal(oTerminal);
            }

            m_oAttendantConsoleInfoManager.DefaultTerminalId = nTermId;
            m_oAttendantConsoleInfoManager.DefaultPhoneNumber = sPhoneNumber;

            //-----------------------------
            // Keepalive Timeout 설정
            int nMargin = (int)(oSELDALIORes.KeepAliveInterval * 0.3);
            m_oAttendantConsoleInfoManager.KeepAliveTime = (oSELDALIORes.KeepAliveInterval - nMargin) * 1000;

            m_oAttendantConsoleInfoManager.SaveData();

            // CMLogin is set only after terminals, defaults and keep-alive have been saved.
            // PSLogin was already set when the PS login succeeded.
            m_oAttendantConsoleInfoManager.CMLogin = true;

            SetControlText(m_lbLoginStatus, m_oResources.GetString("StringCMSucceedLogin", GlobalizationManager.GetCultureInfo()));

            // Copies the server time, to the second, into a SystemTime and passes it to
            // Win32.SetLocalTime. Fields that are not assigned keep their default of zero, and the
            // result of the call is not checked.
            DateTime dateTime = oSELDALIORes.ServerTime;
            Win32.SystemTime updateTime = new Win32.SystemTime();
            updateTime.Year = (ushort)dateTime.Year;
            updateTime.Month = (ushort)dateTime.Month;
            updateTime.Day = (ushort)dateTime.Day;
            updateTime.Hour = (ushort)dateTime.Hour;
            updateTime.Minute = (ushort)dateTime.Minute;
            updateTime.Second = (ushort)oSELDALIORes.ServerTime.Second;

            Win32.SetLocalTime(ref updateTime);

            // Final step of the login: LoginSuccess unsubscribes both handlers and closes the form
            // with OK.
            LoginSuccess();
        }
        //=========================
        /// <summary>
        /// 유저가 로그아웃 요청시, 
        /// </summary>
        /// <param name="argument"></param>
        private void Event_PSLogout(object argument)
        {
            // A safe-type cast, so an argument that is not a SELDALIOResult counts as null and is
            // skipped. A failed logout is only logged.
            SELDALIOResult res = argument as SELDALIOResult;
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event PS Logout");
            Logger.Info("UI", "===========================================================================================");
            if (res == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            if (res.ResultId != 0)
            {
                Logger.Info("UI", "Logout 실패! resultCode[" + res.ResultId + "]");
            }
        }
        //=========================
        /// <summary>
        /// PS 연결 성공시
        /// </summary>
        /// <param name="argument"></param>
        public void Event_PSConnedtOk(object argument)
        {
            Logger.Info("UI", "==================================================================");
            Logger.Info("UI", "===== Messenger PS Connected!!");
            Logger.Info("UI", "==================================================================");

            int nBindLocalPort = SSCPPSSession.getBindLocalPort();
            string nLocalIp = SSCPPSSession.getLocalIp();
            Version v1 = new Version(Application.ProductVersion);
            string strProdSELDALIOVer = String.Format("{0}.{1}.{2}", v1.Major, v1.Minor, v1.Build);

            // An address containing a colon is treated as IPv6, and any other address as IPv4. The
            // flag goes into the preference request that follows.
            ServerItem oTryPresenceServer = m_oAttendantConsoleInfoManager.getTryPresenceServer();
            bool isIPv4 = true;
            if (oTryPresenceServer.IP.LastIndexOf(":") != -1)
            {
                Logger.Info("UI", "==== SELDALIO IPv6 Type Prefernce 요청");
                isIPv4 = false;
            }
            else
            {
                Logger.Info("UI", "==== SELDALIO IPv4 Type Prefernce 요청");
                isIPv4 = true;
            }

            // Marks the login as in progress and asks for the PS preference. The reply is handled
            // by Event_PSPreference, which sends the actual login.
            m_bIsLogging = true;
            SSCPPSProvider.SeldalioReqPSPreference(m_oAttendantConsoleInfoManager.UserId,isIPv4, 0);
            
        }
        //=========================
        /// <summary>
        /// PS 연결 실패시
        /// </summary>
        /// <param name="argument"></param>
        public void Event_PSConnectFail(object argument)
        {
            Logger.Info("UI", "==================================================================");
            Logger.Info("UI", "===== PS MSConnectFail!!");
            Logger.Info("UI", "==================================================================");

            // Moves to the next presence server, clears m_bIsLogging and arms the 15-second PS
            // retry. InitAfterLogout then closes both sessions and restores the panel.
            m_oAttendantConsoleInfoManager.setTryNextPresenceServer();
            m_bIsLogging = false;

            PSReconnect(true);
            InitAfterLogout();
        }
        //=========================
        /// <summary>
        /// PS 로그인 관련
        /// </summary>
        /// <param name="argument"></param>
        private void Event_PSLogin(object argument)
        {
            // A direct cast, as in Event_CMLogin. A null argument is skipped without any change to
            // the panel.
            SELDALIOLogin oSELDALIORes = (SELDALIOLogin)argument;
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event PS Login");
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "**** Event_Login Time:" + DateTime.Now.ToString());

            if (oSELDALIORes == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            // NOTE: Check login info is exist in Response
            bool b = false;
            if (oSELDALIORes.ResultId != 0)
            {
                Logger.Info("UI", "Login 실패! resultCode[" + oSELDALIORes.ResultId + "]");
            }
            // On PS success, the flag is saved and the CM connection starts. The PS session stays
            // open and subscribed while the CM login runs.
            if (oSELDALIORes.ResultId == 0)
            {
                m_oAttendantConsoleInfoManager.SaveData();
                m_oAttendantConsoleInfoManager.PSLogin = true;

                SetControlText(m_lbLoginStatus, m_oResources.GetString("StringPSSucceedLogin", GlobalizationManager.GetCultureInfo()));

                CMLoginRequest();    // CM 서버로 접속요청
            }
            else
            {
                string sFailureReason = String.Empty;
                switch (oSELDALIORes.ResultId)
                {
                    case (int)SeldalioResultCode.FAIL_NOT_EXIST_USER:
                        sFailureReason = m_oResources.GetString("StringNotExitId", GlobalizationManager.GetCultureInfo()); //"Id not exist"
                        // An unknown user both shows a reason and arms the PS retry. The failure
                        // block further down still closes the session and re-enables the panel.
                        PSReconnectByInvalidUser(true);
                        break;
                    case (int)SeldalioResultCode.FAIL_PASSWORD_UNMATCHED:
                        sFailureReason = m_oResources.GetString("StringInvalidPassword", GlobalizationManager.GetCultureInfo()); //"Invalid Password"
                        break;
                    case (int)SeldalioResultCode.FAIL_NOT_EXIST_TERMINAL:
                        sFailureReason = m_oResources.GetString("StringNotExistTerminal", GlobalizationManager.GetCultureInfo()); //"Terminal not exist"
                        break;
                    case (int)SeldalioResultCode.FAIL_ALREADY_EXIST_SESSION:
                        sFailureReason = m_oResources.GetString("StringExistUser", GlobalizationManager.GetCultureInfo()); //"User exist already"
                        break;
                    case (int)SeldalioResultCode.FAIL_SERVER_OUT_OF_SERVICE:
                        sFailureReason = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo()); //"Don't connect presence server"; //ERROR
                        PSReconnect(true);
                        break;
                    case (int)SeldalioResultCode.FAIL_OUT_OF_SERVICE:
                        sFailureReason = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo()); //"Don't connect presence server"; //ERROR
                        PSReconnect(true);
                        break;
                    // FAIL_RETRY_AFTER and the two out-of-service codes all show the same reason
                    // and arm the 15-second PS retry.
                    case (int)SeldalioResultCode.FAIL_RETRY_AFTER:
                        sFailureReason = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo()); //"SELDALIO version not exist"; //ERROR
                        PSReconnect(true);
                        break;
                    case (int)SeldalioResultCode.FAIL_AUTHKEY_UNMATCHED:
                        sFailureReason = m_oResources.GetString("StringUnmatchPassword", GlobalizationManager.GetCultureInfo()); //"Different to last configured password"; //ERROR
                        break;
                    case (int)SeldalioResultCode.FAIL_UNAUTHORIZED:
                        if (oSELDALIORes.AuthencationKey != String.Empty)
                        {
                            sFailureReason = m_oResources.GetString("StringAuthenticationPassword", GlobalizationManager.GetCultureInfo()); //"Password for login support security function with AuthencationKey ";
                            Logger.Info("UI", "Login AuthenticationKey[" + oSELDALIORes.AuthencationKey + "]");
                            b = true;
                        }
                        else
                        {
                            sFailureReason = m_oResources.GetString("StringAuthenticationFail", GlobalizationManager.GetCultureInfo()); //"Fail in user authendication";
                            Logger.Info("UI", "Login 실패! AuthencationKey is empty...");
                        }
                        break;
                    case (int)SeldalioResultCode.FAIL_EXCEED_MAX_LICENSE:
                        sFailureReason = m_oResources.GetString("StringMaxLicense", GlobalizationManager.GetCultureInfo());
                        break;
                    default:
                        sFailureReason = m_oResources.GetString("StringFailLogin", GlobalizationManager.GetCultureInfo());//"Failed to login presence server";
                        break;
                }

                // The PS challenge works like the CM one: the login is resent with the key-hashed
                // password, and the session and progress display are kept.
                if (b == true)
                {
                    string sEncPassword = "";
                    string password = "";
                    password = m_oAttendantConsoleInfoManager.UserPassword + ":@" + oSELDALIORes.AuthencationKey + "@";
                    sEncPassword = AuthencationStringByMD5(password);

                    int nBindLocalPort = SSCPPSSession.getBindLocalPort();
                    string nLocalIp = SSCPPSSession.getLocalIp();
                    Version v1 = new Version(Application.ProductVersion);
                    string strProdSELDALIOVer = String.Format("{0}.{1}.{2}", v1.Major, v1.Minor, v1.Build);
                    SSCPPSProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId, sEncPassword, strProdSELDALIOVer, nLocalIp, nBindLocalPort, m_oAttendantConsoleInfoManager.UpdateTryCount, oSELDALIORes.AuthencationKey, 0);
                }
                else
                // NOTE: 로그인 실패인데 보안 문제 로그인 인경우는 Login 프로세스를 계속 진행 한다
                {
                    // For every other failure, the login ends: the reason is shown, the panel
                    // re-enabled, the handler removed and the PS session closed.
                    m_bIsLogging = false;
                    SetControlText(m_lbLoginStatus, sFailureReason);
                    LoginTimerStart(false);
                    LoginPannelEnableChange(true);

                    SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
                    SSCPPSSession.CloseSession();
                }
            }
        }
        //=========================
        /// <summary>
        /// CM 로그아웃 관련
        /// </summary>
        /// <param name="argument"></param>
        private void Event_CMLogout(object argument)
        {
            // Same handling as Event_PSLogout but for the CM session. A failed logout is only
            // logged.
            SELDALIOResult res = argument as SELDALIOResult;
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event CM Logout");
            Logger.Info("UI", "===========================================================================================");
            if (res == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            if (res.ResultId != 0)
            {
                Logger.Info("UI", "Logout 실패! resultCode[" + res.ResultId + "]");
            }
        }
        /// <summary>
        /// CM접속이 완료되지 못한 상태에서 CM Disconnect시 처리
        /// </summary>
        /// <param name="argument"></param>
        private void Event_CMDisconnect(object argument)
        {
            Logger.Info("UI", "==================================================================");
            Logger.Info("UI", "===== CM Disconnect!!");
            Logger.Info("UI", "==================================================================");

            // An unexpected CM disconnect clears HasTerminal, moves to the next call manager, arms
            // the CM retry and closes the CM session after one second. The PS login is kept.
            m_oAttendantConsoleInfoManager.HasTerminal = false;

            m_oAttendantConsoleInfoManager.setTryNextCallManagerServer();
            CMReconnect(true);
            System.Threading.Thread.Sleep(1000);
            InitAfterCMDisconnect();
        }
        /// <summary>
        /// Callmanager우선순위: CM에서 변경된 preference 정보 수신(브리지 현재 연결된 CalManager 정보 포함)
        /// </summary>
        /// <param name="argument"></param>
        private void Event_CMPreferenceUpdate(object argument)
        {
            SSCPCMPreference res = argument as SSCPCMPreference;

            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event CMPreferenceUpdate");
            Logger.Info("UI", "===========================================================================================");

            if (res == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            // An empty list and a missing current server are both ignored.
            if (res.CMList.Count == 0)
            {
                Logger.Info("UI", "CM Preference 정보 없음");
                return;
            }

            ServerItem oUseCallManagerServer = m_oAttendantConsoleInfoManager.getTryCallManagerServer();
            if (oUseCallManagerServer == null)
            { 
                return; 
            }

            ServerItem oCMServer = (ServerItem)res.CMList[0];
            // Only the first server in the received list is compared with the server in use. On a
            // mismatch, the new list is saved and the CM session closed, and after one second
            // CMLoginRequest reconnects at once, without waiting for the retry timer.
            if(oUseCallManagerServer.IP != oCMServer.IP)
            {
                Logger.Info("UI", "현재 연결 CM[" + oUseCallManagerServer.IP + "] Preference CM1[" + oCMServer.IP + "] 불일치, CM 1로 다시 접속");
                //CM서버 설정 갱신
                m_oAttendantConsoleInfoManager.SetPreferenceCallManagerServer(res.CMList);
                m_oAttendantConsoleInfoManager.SaveData();

                // Disconnect
                SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                SSCPCMSession.CloseSession();
                System.Threading.Thread.Sleep(1000);

                CMLoginRequest();
            }
        }
        /// <summary>
        /// 현재 우선순위는 Running, 100우선순위는 권한 받은 우선순위, 
        /// CM의 Preference들의 상태값(Running혹은 Standby)이 갱신되었을때, 
        /// 보유 캐시보다  down된 CM중 우선순위가 가장 높은 CM Index보다 
        /// 우선순위가 낮은 CM이라면(꼭 보유 캐쉬의 1순위가 아니더라도) 
        /// 접속된 CM(진행중 통화건이 없다고 판단)이 재접속하며 갱신된 우선순위 적용됨
        /// </summary>
        /// <param name="argument"></param>
        private void Event_CMStatusUpdate(object argument)
        {
            SSCPCMPreference res = argument as SSCPCMPreference;

            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event CMStatusUpdate");
            Logger.Info("UI", "===========================================================================================");

            if (res == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            if (res.CMList.Count == 0)
            {
                Logger.Info("UI", "CMStatusUpdate Preference 정보 없음");
                return;
            }

            ServerItem oUseCallManagerServer = m_oAttendantConsoleInfoManager.getTryCallManagerServer();
            if (oUseCallManagerServer == null)
            {
                return;
            }
            
            //CM서버 설정 갱신, down된 CM중 우선순위가 가장 높은 CM Index
            int nHightPriorityIndex = 99999;
            for (int i = 0; i < res.CMList.Count; i++)
            {
                ServerItem oCMServer = (ServerItem)res.CMList[i];
                Logger.Info("UI", "UpdateStatus" + (i + 1) + " CM[" + oCMServer.IP + "] Status[" + oCMServer.IsActive + "]");
                int nUpdateIndex = m_oAttendantConsoleInfoManager.UpdatePreferenceCallManagerStatus(oCMServer);
                if (nUpdateIndex != -1)
                {
                    //최고 우선순위 인덱스 갱신
                    if (nHightPriorityIndex > nUpdateIndex)
                    {
                        nHightPriorityIndex = nUpdateIndex;
                    }
                    Logger.Info("UI", "UpdateStatus CM Index["+nUpdateIndex+"] High Priority CM Index ["+nHightPriorityIndex+"]");
                }
            }

            Logger.Info("UI", "현재 연결 CM Index[" + m_oAttendantConsoleInfoManager.CurrentCallManagerIndex + "] 상태 변경 CM Index [" + nHightPriorityIndex + "]");
            //현재 우선순위, 갱신된 CM 최고 우선순위
            if (m_oAttendantConsoleInfoManager.CurrentCallManagerIndex > nHightPriorityIndex)
            {
                // 서버 Disconnect
                SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
                SSCPCMSession.CloseSession();
                System.Threading.Thread.Sleep(1000);

                // 우선순위 갱신
                m_oAttendantConsoleInfoManager.CurrentCallManagerIndex = nHightPriorityIndex;
                Logger.Info("UI", "CM Index[" + nHightPriorityIndex + "]로 재연결 시도 요청");
                CMLoginRequest();
            }
        }
        //=========================
        /// <summary>
        /// RPS 정보
        /// </summary>
        /// <param name="argument"></param>
        private void Event_PSPreference(object argument)
        {
            SSCPPSPreference res = argument as SSCPPSPreference;
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event PSPreference");
            Logger.Info("UI", "===========================================================================================");
            //RPS정보가 없다면,
            if (res == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                PSReconnect(true);// NOTE: 예상되는 에러 로그아웃(브리지서버 내부가 모두 뻑나지 않는 한)
                m_bIsLogging = false;
                SetControlText(m_lbLoginStatus, m_oResources.GetString("StringEmptyPSPreference", GlobalizationManager.GetCultureInfo()));
                LoginTimerStart(false);
                LoginPannelEnableChange(true);

                SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
                SSCPPSSession.CloseSession();
                return;
            }
            
            int nBindLocalPort = SSCPPSSession.getBindLocalPort();
            string nLocalIp = SSCPPSSession.getLocalIp();
            Version v1 = new Version(Application.ProductVersion);
            string strProdSELDALIOVer = String.Format("{0}.{1}.{2}", v1.Major, v1.Minor, v1.Build);

            // 로그인 호출 ReqLogin요청
            if (res.PresenceServerList.Count == 0)
            {
                Logger.Info("UI", "PS Preference 정보 없음");
                SSCPPSProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId,
                                                  m_oAttendantConsoleInfoManager.UserPassword,
                                                  strProdSELDALIOVer, nLocalIp, nBindLocalPort, m_oAttendantConsoleInfoManager.UpdateTryCount, "", 0);

                Logger.Info("UI", "**** SeldalioReqLogin Time:" + DateTime.Now.ToString());
                return;
            }

            ServerItem oPSServer = m_oAttendantConsoleInfoManager.getCurrentPresenceServer();
            // With no current presence server, the method returns without sending a login request.
            if (oPSServer == null)
            {
                return;
            }

            ServerItem oRespPSServer = (ServerItem)res.PresenceServerList[0];
            // If the first preferred server is not the connected one, the list is saved,
            // everything is torn down, and the whole login is rerun through PSLoginRequest, with a
            // one-second pause on each side of InitAfterLogout.
            if (oPSServer.IP != oRespPSServer.IP)
            {
                Logger.Info("UI", "현재 연결 PS[" + oPSServer.IP + "] Preference PS1[" + oRespPSServer.IP + "] 불일치, PS 1로 다시 접속");

                m_oAttendantConsoleInfoManager.SetPreferencePresenceServer(res.PresenceServerList);
                m_oAttendantConsoleInfoManager.SaveData();

                System.Threading.Thread.Sleep(1000);
                InitAfterLogout();
                System.Threading.Thread.Sleep(1000);
                PSLoginRequest();

            }
            else
            {
                // Same server: the list is saved and the login request goes to the current
                // connection.
                m_oAttendantConsoleInfoManager.SetPreferencePresenceServer(res.PresenceServerList);
                m_oAttendantConsoleInfoManager.SaveData();

                SSCPPSProvider.SeldalioReqLogin(m_oAttendantConsoleInfoManager.UserId,
                                                  m_oAttendantConsoleInfoManager.UserPassword,
                                                  strProdSELDALIOVer, nLocalIp, nBindLocalPort, m_oAttendantConsoleInfoManager.UpdateTryCount, "", 0);
                Logger.Info("UI", "**** SeldalioReqLogin Time:" + DateTime.Now.ToString());
            }
        }
        /// <summary>
        /// PS가 접속이 끊어졌을 때,
        /// </summary>
        /// <param name="argument"></param>
        private void Event_PSDisconnect(object argument)
        {
            Logger.Info("UI", "==================================================================");
            Logger.Info("UI", "===== Messenger PS Disconnect!!");
            Logger.Info("UI", "==================================================================");

            // Shows a fixed English text; the other status messages come from the resource set.
            SetControlText(m_lbLoginStatus, "Disconnected from presence server");

            // Moves to the next presence server and arms the 15-second PS retry. After a
            // one-second pause, InitAfterLogout closes both sessions.
            m_oAttendantConsoleInfoManager.setTryNextPresenceServer();

            PSReconnect(true);
            System.Threading.Thread.Sleep(1000);
            InitAfterLogout();
        }
        //=========================
        /// <summary>
        /// PS로부터 강제 로그아웃
        /// </summary>
        /// <param name="argument"></param>
        private void Event_PSForceLogout(object argument)
        {
            // A direct cast, as in the login handlers. A null argument is skipped and leaves the
            // sessions as they are.
            SELDALIOResult res = (SELDALIOResult)argument;
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event PS ForceLogout");
            Logger.Info("UI", "===========================================================================================");
            if (res == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            Logger.Info("UI", "Force Logout! resultCode[" + res.ResultId + "]");
            string sReason = String.Empty;
            switch (res.ResultId)
            {
                // Only the out-of-service code arms a PS retry. A multi-login or any other code
                // shows its reason and waits for the user.
                case (int)SeldalioResultCode.FAIL_SERVER_OUT_OF_SERVICE:
                    sReason = m_oResources.GetString("StringNotConnectPresenceServer", GlobalizationManager.GetCultureInfo());//"1PS is not connected";
                    PSReconnect(true);
                    break;
                case (int)SeldalioResultCode.FAIL_MULTI_LOGIN:
                    sReason = m_oResources.GetString("StringLoginOtherComputer", GlobalizationManager.GetCultureInfo());//"Login to other computer";
                    break;
                default:
                    sReason = m_oResources.GetString("StringDisconnectFromPS", GlobalizationManager.GetCultureInfo());//"You have been logged out from presence server";
                    break;
            }
            SetControlText(m_lbLoginStatus, sReason);

            // A forced PS logout tears down both sessions, because the CM login depends on the PS
            // one.
            InitAfterLogout();
        }
        //=========================
        /// <summary>
        /// CM으로 부터 강제 로그아웃
        /// </summary>
        /// <param name="argument"></param>
        private void Event_CMForceLogout(object argument)
        {
            SELDALIOResult res = (SELDALIOResult)argument;
            Logger.Info("UI", "===========================================================================================");
            Logger.Info("UI", "===== Session Event CM ForceLogout");
            Logger.Info("UI", "===========================================================================================");
            if (res == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }
            Logger.Info("UI", "Force Logout! resultCode[" + res.ResultId + "]");
            string sReason = String.Empty;
            switch (res.ResultId)
            {
                // Mirrors the PS version, but only an out-of-service code arms a CM retry.
                case (int)SeldalioResultCode.FAIL_OUT_OF_SERVICE:
                    sReason = m_oResources.GetString("StringNotConnectCallManager", GlobalizationManager.GetCultureInfo());//"1CM is not connected";
                    CMReconnect(true);
                    break;
                case (int)SeldalioResultCode.FAIL_MULTI_LOGIN:
                    sReason = m_oResources.GetString("StringLoginOtherComputer", GlobalizationManager.GetCultureInfo());//"Login to other computer";
                    break;
                default:
                    sReason = m_oResources.GetString("StringDisconnectFromCM", GlobalizationManager.GetCultureInfo());//"You have been logged out from call manager";
                    break;
            }
            SetControlText(m_lbLoginStatus, sReason);
            // Closes only the CM session. The PS login, the panel state and the animation are left
            // as they are.
            InitAfterCMDisconnect();
        }
        #endregion
        //===============================================================================
        // PUBLIC METHOD
        //===============================================================================

        /// <summary>
        /// 로그아웃 후 초기화
        /// </summary>
        private void InitAfterLogout()
        {
            //=========================
            SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
            // Removes both handlers so no session callback reaches this form during or after
            // teardown. It then clears the login flags and the user info held by the settings
            // manager.
            SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(PSSessionEvent);
            //=========================
            // update infomation
            m_oAttendantConsoleInfoManager.PSLogin = false;
            m_oAttendantConsoleInfoManager.CMLogin = false;
            m_oAttendantConsoleInfoManager.InitUserInfo();

            // Resets the button to Login and re-enables the inputs; this is the state that the PS
            // retry timer relies on.
            m_bIsLogging = false;
            LoginTimerStart(false);
            LoginPannelEnableChange(true);

            for (int i = 0; i < this.OwnedForms.Length; i++)
            {
                // Each Close is posted rather than called, so the OwnedForms array indexed by the
                // loop does not shrink while the loop is running.
                this.BeginInvoke(new m_evtFrmClose(this.OwnedForms[i].Close));
            }

            // Both sessions are closed last, after the handlers are gone. GC.Collect then forces a
            // full collection.
            SSCPCMSession.CloseSession();
            SSCPPSSession.CloseSession();

            GC.Collect();
        }
        /// <summary>
        /// CM 접속 오류 및 로그아웃 작업
        /// </summary>
        private void InitAfterCMDisconnect()
        {
            //=========================
            SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(CMSessionEvent);
            // Closes only the CM side; the PS handler and session stay in place, and the panel and
            // flags are not touched.
            SSCPCMSession.CloseSession();

            GC.Collect();
        }
        /// <summary>
        /// 비밀번호를 로그인 Ack에 실은 인증키값으로 암호화 하여 SSCP에 요청
        /// </summary>
        /// <param name="sPassword"></param>
        /// <returns></returns>
        private string AuthencationStringByMD5(string sPassword)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Encoding.Default is the system's ANSI code page, so a non-ASCII password hashes to
            // different bytes on systems with a different code page.
            byte[] bsPassword = System.Text.Encoding.Default.GetBytes(sPassword);
            byte[] hash = md5.ComputeHash(bsPassword);

            string sEncPassword = "";
            // The 16 hash bytes become 32 lowercase hex characters, two per byte; a byte of 10
            // becomes 0a.
            for (int i = 0; i < 16; i++)
            {
                byte s = hash[i];
                sEncPassword += String.Format("{0:x2}", s);
            }
            return sEncPassword;
        }
        /// <summary>
        /// 이벤트중 로그인 폼이 로드 되었을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLogin_Load(object sender, EventArgs e)
        {
            // After a forced logout, the form shows the other-computer message and does not start
            // auto login. Otherwise, a saved auto-login setting starts the one-second timer.
            if (m_bIsForceLogout)
            {
                SetControlText(m_lbLoginStatus, m_oResources.GetString("StringLoginOtherComputer", GlobalizationManager.GetCultureInfo()));
            }
            else
            {
                if (m_oAttendantConsoleInfoManager.IsAutoLogin)
                {
                    m_oTimerAutoLogin.Enabled = true;
                }
            }
        }
        //===============================================================================
        /// <summary>
        /// 로그인 폼 날리기
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the components container also disposes the four timers created with
                // it.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        //===============================================================================
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.m_btnLogin = new System.Windows.Forms.Button();
            this.m_btnConfig = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_ckbAutoLogin = new System.Windows.Forms.CheckBox();
            this.m_ckbSavePassword = new System.Windows.Forms.CheckBox();
            this.m_lbID = new System.Windows.Forms.Label();
            this.m_lbPassword = new System.Windows.Forms.Label();
            this.m_lbVersion = new System.Windows.Forms.Label();
            this.m_tbxID = new System.Windows.Forms.TextBox();
            this.m_tbxPassword = new System.Windows.Forms.TextBox();
            this.m_oLoginProgressTimer = new System.Windows.Forms.Timer(this.components);
            this.m_pbxLoginProgress = new System.Windows.Forms.PictureBox();
            this.m_lbLoginStatus = new System.Windows.Forms.Label();
            this.m_timerCMReconnect = new System.Windows.Forms.Timer(this.components);
            this.m_timerPSReconnect = new System.Windows.Forms.Timer(this.components);
            this.m_oTimerAutoLogin = new System.Windows.Forms.Timer(this.components);
            this.m_lbLogin = new System.Windows.Forms.Label();
            this.m_lbConfig = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxLoginProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnLogin
            // 
            resources.ApplyResources(this.m_btnLogin, "m_btnLogin");
            this.m_btnLogin.Name = "m_btnLogin";
            this.m_btnLogin.UseVisualStyleBackColor = true;
            this.m_btnLogin.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnLogin.Click += new System.EventHandler(this.m_btnLogin_Click);
            this.m_btnLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnLogin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnLogin.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnConfig
            // 
            resources.ApplyResources(this.m_btnConfig, "m_btnConfig");
            this.m_btnConfig.Name = "m_btnConfig";
            this.m_btnConfig.UseVisualStyleBackColor = true;
            this.m_btnConfig.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnConfig.Click += new System.EventHandler(this.m_btnConfig_Click);
            this.m_btnConfig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnConfig.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnConfig.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            this.m_btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnClose.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_ckbAutoLogin
            // 
            resources.ApplyResources(this.m_ckbAutoLogin, "m_ckbAutoLogin");
            this.m_ckbAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.m_ckbAutoLogin.Name = "m_ckbAutoLogin";
            this.m_ckbAutoLogin.UseVisualStyleBackColor = false;
            // 
            // m_ckbSavePassword
            // 
            resources.ApplyResources(this.m_ckbSavePassword, "m_ckbSavePassword");
            this.m_ckbSavePassword.BackColor = System.Drawing.Color.Transparent;
            this.m_ckbSavePassword.Name = "m_ckbSavePassword";
            this.m_ckbSavePassword.UseVisualStyleBackColor = false;
            // 
            // m_lbID
            // 
            resources.ApplyResources(this.m_lbID, "m_lbID");
            this.m_lbID.BackColor = System.Drawing.Color.Transparent;
            this.m_lbID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_lbID.Name = "m_lbID";
            // 
            // m_lbPassword
            // 
            resources.ApplyResources(this.m_lbPassword, "m_lbPassword");
            this.m_lbPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_lbPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_lbPassword.Name = "m_lbPassword";
            // 
            // m_lbVersion
            // 
            resources.ApplyResources(this.m_lbVersion, "m_lbVersion");
            this.m_lbVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_lbVersion.Name = "m_lbVersion";
            // 
            // m_tbxID
            // 
            resources.ApplyResources(this.m_tbxID, "m_tbxID");
            this.m_tbxID.Name = "m_tbxID";
            this.m_tbxID.TextChanged += new System.EventHandler(this.m_tbxID_TextChanged);
            // 
            // m_tbxPassword
            // 
            resources.ApplyResources(this.m_tbxPassword, "m_tbxPassword");
            this.m_tbxPassword.Name = "m_tbxPassword";
            this.m_tbxPassword.TextChanged += new System.EventHandler(this.m_tbxPassword_TextChanged);
            // 
            // m_oLoginProgressTimer
            // 
            this.m_oLoginProgressTimer.Interval = 200;
            this.m_oLoginProgressTimer.Tick += new System.EventHandler(this.m_oLoginProgressTimer_Tick);
            // 
            // m_pbxLoginProgress
            // 
            this.m_pbxLoginProgress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_pbxLoginProgress, "m_pbxLoginProgress");
            this.m_pbxLoginProgress.Name = "m_pbxLoginProgress";
            this.m_pbxLoginProgress.TabStop = false;
            // 
            // m_lbLoginStatus
            // 
            this.m_lbLoginStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_lbLoginStatus, "m_lbLoginStatus");
            this.m_lbLoginStatus.Name = "m_lbLoginStatus";
            // 
            // m_timerCMReconnect
            // 
            this.m_timerCMReconnect.Tick += new System.EventHandler(this.m_timerCMReconnect_Tick);
            // 
            // m_timerPSReconnect
            // 
            this.m_timerPSReconnect.Tick += new System.EventHandler(this.m_timerPSReconnect_Tick);
            // 
            // m_oTimerAutoLogin
            // 
            this.m_oTimerAutoLogin.Interval = 1000;
            this.m_oTimerAutoLogin.Tick += new System.EventHandler(this.m_oTimerAutoLogin_Tick);
            // 
            // m_lbLogin
            // 
            this.m_lbLogin.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_lbLogin, "m_lbLogin");
            this.m_lbLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_lbLogin.Name = "m_lbLogin";
            // 
            // m_lbConfig
            // 
            this.m_lbConfig.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_lbConfig, "m_lbConfig");
            this.m_lbConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_lbConfig.Name = "m_lbConfig";
            // 
            // FormLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_lbConfig);
            this.Controls.Add(this.m_lbLogin);
            this.Controls.Add(this.m_lbLoginStatus);
            this.Controls.Add(this.m_pbxLoginProgress);
            this.Controls.Add(this.m_tbxPassword);
            this.Controls.Add(this.m_tbxID);
            this.Controls.Add(this.m_lbVersion);
            this.Controls.Add(this.m_lbPassword);
            this.Controls.Add(this.m_lbID);
            this.Controls.Add(this.m_ckbSavePassword);
            this.Controls.Add(this.m_ckbAutoLogin);
            this.Controls.Add(this.m_btnConfig);
            this.Controls.Add(this.m_btnLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLogin";
            this.KeyPreview = true;
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormLogin_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormLogin_KeyPress);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormLogin_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogin_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxLoginProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
