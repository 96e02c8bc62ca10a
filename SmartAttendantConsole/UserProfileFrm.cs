/*
 * Shows one user's profile and photo as fetched from the server and, when the form is opened for
 * editing, sends changes back. The constructor subscribes SessionEvent to the static session event
 * and requests the profile and the first photo page. Replies, which may arrive off the UI thread,
 * are routed by command to four handlers, which hand UI work to BeginInvoke. The photo is
 * downloaded page by page into a PhotoComposer. On Ok, a changed photo is uploaded page by page
 * through a PhotoSender and a changed profile is sent; m_nRequestCount tracks unfinished
 * operations, and the form closes with DialogResult.OK when it reaches zero.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using SmartAttendantConsole;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole
{
	public class UserProfileFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel m_pnlButton;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TabControl m_oTabMain;
		private System.Windows.Forms.TabPage m_tpContact;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox m_tbEmail;
		private System.Windows.Forms.Button m_btnPhoto;
		private System.Windows.Forms.RichTextBox m_rtbIntroduction;
		private System.Windows.Forms.PictureBox m_pbUserPic;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox m_tbName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox m_tbHomePhoneNum;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox m_tbMobilePhoneNum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label m_lbName;

		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string m_sUserId = string.Empty;
		private string m_sGroupId = string.Empty;
		/// <summary>
		/// Counts the operations started by the latest Ok press (photo upload, profile set) that
		/// are still waiting for success; a multi-page photo upload counts once, not once per page.
		/// </summary>
		private int m_nRequestCount = 0;

		/// <summary>
		/// Stays null until a successful profile-info reply arrives; pressing Ok while it is null
		/// closes the form without sending anything.
		/// </summary>
		private UserProfile m_oUserProfile = null;
		
		/// <summary>
		/// Created in the constructor before any photo request goes out, so the first page reply
		/// always has a composer to add to; the mouse handlers also read its Filled flag.
		/// </summary>
		private PhotoComposer m_oUserPhotoComposer = null;
		/// <summary>
		/// Null until Ok starts a photo upload; Event_SetUserPhoto ignores success replies while it
		/// is null.
		/// </summary>
		private PhotoSender m_oUserPhotoSender = null;

		/// <summary>
		/// Set only by choosing a file in m_btnPhoto_Click; Ok uploads the picture only when this
		/// is true.
		/// </summary>
		private bool m_bPictureChange = false;
		private bool m_bModify = false;
		/// <summary>
		/// Set when the server rejects a profile set, so the next Ok sends the profile again.
		/// </summary>
		private bool m_bProfileSetFailed = false;

		#region Constructor, Destructor

		public UserProfileFrm(string sUserId, string sGroupId, bool bModify)
		{
			m_sUserId = sUserId;
			m_sGroupId = sGroupId;
			m_bModify = bModify;

			m_oUserPhotoComposer = new PhotoComposer();

			InitializeComponent();

			// View-only mode: every field becomes read-only and Ok and the photo button are
			// disabled, so no set request can be sent from this form.
			if (false == m_bModify) {
				m_tbName.ReadOnly = true;
				m_tbEmail.ReadOnly = true;
				m_tbMobilePhoneNum.ReadOnly = true;
				m_tbHomePhoneNum.ReadOnly = true;
				m_rtbIntroduction.ReadOnly = true;
				m_pbUserPic.Enabled = false;
				m_btnPhoto.Enabled = false;

				m_btnOk.Enabled = false;
				m_btnPhoto.Enabled = false;
			}
            
			// Subscribe SELDALIO event 
			SessionPSEventManager.SessionEvent += new SessionPSEventManager._sessionEvent(SessionEvent);

			// The handler is subscribed and the window handle made before these requests go out,
			// so an early reply is not lost and can be passed to the UI thread with BeginInvoke.
			// The photo is fetched from page 1, and later pages are asked for in
			// Event_UserPhotoInfo.
			CreateHandle();
			SSCPPSProvider.SeldalioReqProfileInfo(m_sUserId, m_sGroupId, 0);
            SSCPPSProvider.SeldalioReqUserPhotoInfo(m_sUserId, 1, 0);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #endregion

        #region Designer Generated Code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileFrm));
            this.m_pnlButton = new System.Windows.Forms.Panel();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_oTabMain = new System.Windows.Forms.TabControl();
            this.m_tpContact = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.m_tbEmail = new System.Windows.Forms.TextBox();
            this.m_rtbIntroduction = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tbHomePhoneNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_tbMobilePhoneNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_btnPhoto = new System.Windows.Forms.Button();
            this.m_pbUserPic = new System.Windows.Forms.PictureBox();
            this.m_pnlButton.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_oTabMain.SuspendLayout();
            this.m_tpContact.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbUserPic)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlButton
            // 
            this.m_pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlButton.Controls.Add(this.m_btnCancel);
            this.m_pnlButton.Controls.Add(this.m_btnOk);
            this.m_pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlButton.Location = new System.Drawing.Point(0, 384);
            this.m_pnlButton.Name = "m_pnlButton";
            this.m_pnlButton.Size = new System.Drawing.Size(450, 40);
            this.m_pnlButton.TabIndex = 1;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(344, 7);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(80, 24);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(256, 7);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(80, 24);
            this.m_btnOk.TabIndex = 0;
            this.m_btnOk.Text = "Ok";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_oTabMain);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 384);
            this.panel1.TabIndex = 2;
            // 
            // m_oTabMain
            // 
            this.m_oTabMain.Controls.Add(this.m_tpContact);
            this.m_oTabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oTabMain.Location = new System.Drawing.Point(128, 0);
            this.m_oTabMain.Name = "m_oTabMain";
            this.m_oTabMain.SelectedIndex = 0;
            this.m_oTabMain.Size = new System.Drawing.Size(322, 384);
            this.m_oTabMain.TabIndex = 1;
            // 
            // m_tpContact
            // 
            this.m_tpContact.Controls.Add(this.label9);
            this.m_tpContact.Controls.Add(this.m_tbEmail);
            this.m_tpContact.Controls.Add(this.m_rtbIntroduction);
            this.m_tpContact.Controls.Add(this.label5);
            this.m_tpContact.Controls.Add(this.m_tbName);
            this.m_tpContact.Controls.Add(this.label1);
            this.m_tpContact.Controls.Add(this.groupBox1);
            this.m_tpContact.Location = new System.Drawing.Point(4, 24);
            this.m_tpContact.Name = "m_tpContact";
            this.m_tpContact.Size = new System.Drawing.Size(314, 356);
            this.m_tpContact.TabIndex = 0;
            this.m_tpContact.Text = "Contact";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 217);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 15);
            this.label9.TabIndex = 34;
            this.label9.Text = "Introduction";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbEmail
            // 
            this.m_tbEmail.BackColor = System.Drawing.Color.White;
            this.m_tbEmail.Location = new System.Drawing.Point(72, 56);
            this.m_tbEmail.Name = "m_tbEmail";
            this.m_tbEmail.Size = new System.Drawing.Size(200, 21);
            this.m_tbEmail.TabIndex = 25;
            // 
            // m_rtbIntroduction
            // 
            this.m_rtbIntroduction.BackColor = System.Drawing.Color.White;
            this.m_rtbIntroduction.Location = new System.Drawing.Point(16, 240);
            this.m_rtbIntroduction.Name = "m_rtbIntroduction";
            this.m_rtbIntroduction.Size = new System.Drawing.Size(280, 104);
            this.m_rtbIntroduction.TabIndex = 27;
            this.m_rtbIntroduction.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 24);
            this.label5.TabIndex = 32;
            this.label5.Text = "E-mail";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbName
            // 
            this.m_tbName.BackColor = System.Drawing.Color.White;
            this.m_tbName.Location = new System.Drawing.Point(72, 20);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.ReadOnly = true;
            this.m_tbName.Size = new System.Drawing.Size(200, 21);
            this.m_tbName.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 24);
            this.label1.TabIndex = 28;
            this.label1.Text = "Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_tbHomePhoneNum);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_tbMobilePhoneNum);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(16, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 104);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Phone Number";
            // 
            // m_tbHomePhoneNum
            // 
            this.m_tbHomePhoneNum.BackColor = System.Drawing.Color.White;
            this.m_tbHomePhoneNum.Location = new System.Drawing.Point(64, 64);
            this.m_tbHomePhoneNum.Name = "m_tbHomePhoneNum";
            this.m_tbHomePhoneNum.Size = new System.Drawing.Size(192, 21);
            this.m_tbHomePhoneNum.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "Home";
            // 
            // m_tbMobilePhoneNum
            // 
            this.m_tbMobilePhoneNum.BackColor = System.Drawing.Color.White;
            this.m_tbMobilePhoneNum.Location = new System.Drawing.Point(64, 32);
            this.m_tbMobilePhoneNum.Name = "m_tbMobilePhoneNum";
            this.m_tbMobilePhoneNum.Size = new System.Drawing.Size(192, 21);
            this.m_tbMobilePhoneNum.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Mobile";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.m_lbName);
            this.panel2.Controls.Add(this.m_btnPhoto);
            this.panel2.Controls.Add(this.m_pbUserPic);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(128, 384);
            this.panel2.TabIndex = 0;
            // 
            // m_lbName
            // 
            this.m_lbName.BackColor = System.Drawing.Color.Transparent;
            this.m_lbName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.m_lbName.Location = new System.Drawing.Point(8, 160);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(112, 24);
            this.m_lbName.TabIndex = 36;
            this.m_lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_btnPhoto
            // 
            this.m_btnPhoto.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnPhoto.Location = new System.Drawing.Point(17, 126);
            this.m_btnPhoto.Name = "m_btnPhoto";
            this.m_btnPhoto.Size = new System.Drawing.Size(95, 27);
            this.m_btnPhoto.TabIndex = 33;
            this.m_btnPhoto.UseVisualStyleBackColor = false;
            this.m_btnPhoto.Click += new System.EventHandler(this.m_btnPhoto_Click);
            // 
            // m_pbUserPic
            // 
            this.m_pbUserPic.BackColor = System.Drawing.Color.Transparent;
            this.m_pbUserPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_pbUserPic.Location = new System.Drawing.Point(21, 22);
            this.m_pbUserPic.Name = "m_pbUserPic";
            this.m_pbUserPic.Size = new System.Drawing.Size(86, 86);
            this.m_pbUserPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pbUserPic.TabIndex = 35;
            this.m_pbUserPic.TabStop = false;
            this.m_pbUserPic.DoubleClick += new System.EventHandler(this.m_btnPhoto_Click);
            this.m_pbUserPic.MouseLeave += new System.EventHandler(this.m_pbUserPic_MouseLeave);
            this.m_pbUserPic.MouseEnter += new System.EventHandler(this.m_pbUserPic_MouseEnter);
            // 
            // UserProfileFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(450, 424);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_pnlButton);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserProfileFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Profiles";
            this.Closed += new System.EventHandler(this.UserProfileFrm_Closed);
            this.m_pnlButton.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.m_oTabMain.ResumeLayout(false);
            this.m_tpContact.ResumeLayout(false);
            this.m_tpContact.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbUserPic)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties

        /// <summary>
        /// These read the current text boxes, not the stored profile; HomeAddress and MobileAddress
        /// return the home and mobile phone number boxes.
        /// </summary>
        public string EmailAddress
		{
			get
			{
				return m_tbEmail.Text;
			}
		}

		public string HomeAddress
		{
			get
			{
				return m_tbHomePhoneNum.Text;
			}
		}

		public string MobileAddress
		{
			get
			{
				return m_tbMobilePhoneNum.Text;
			}
		}

		#endregion

		#region Delegate

		public delegate void m_evtPictureBoxImageSet(PictureBox oPictureBox, System.Drawing.Image oSetImage);
		/// <summary>
		/// Called from the event thread; it re-posts itself to the UI thread with BeginInvoke and
		/// returns before the image has been assigned.
		/// </summary>
		private void PictureBoxImageSet(PictureBox oPictureBox, System.Drawing.Image oSetImage)
		{
			if (InvokeRequired) {
				m_evtPictureBoxImageSet evtDelegate = new m_evtPictureBoxImageSet(PictureBoxImageSet);
				object[] parList = new object[] {oPictureBox, oSetImage};
				BeginInvoke(evtDelegate, parList);
			}
			else {				
				oPictureBox.Image = oSetImage;
			}
		}

		public delegate void m_evtShowMessageBox(string sText, string sCaption, MessageBoxButtons enButton, MessageBoxIcon enIcon);
		/// <summary>
		/// Handlers reach this only through BeginInvoke, so the modal box runs on the UI thread and
		/// never blocks the thread that delivered the event.
		/// </summary>
		private void FrmEvt_ShowMessageBox(string sText, string sCaption, MessageBoxButtons enButton, MessageBoxIcon enIcon)
		{
			MessageBox.Show(sText, sCaption, enButton, enIcon);
		}

		public delegate void m_evtReflectProfile();
		/// <summary>
		/// Fills both the side-panel name label and the name box from the same profile value.
		/// </summary>
		private void FrmEvt_ShowProfileInfo()
		{
			if (null == m_oUserProfile) {
				Logger.Info("UI", "Profile 정보 없음! 화면 정보 출력 못함");
				return;
			}

			m_lbName.Text = m_oUserProfile.UserName;
			m_tbName.Text = m_oUserProfile.UserName;
			m_tbEmail.Text = m_oUserProfile.EmailAddress;
			m_tbHomePhoneNum.Text = m_oUserProfile.HomePhoneNumber;
			m_tbMobilePhoneNum.Text = m_oUserProfile.MobilePhoneNumber;
			m_rtbIntroduction.Text = m_oUserProfile.Introduce;
		}

		#endregion

		#region Event Function

		/// <summary>
		/// Receives every session event, not only replies to this form's requests. Events with a
		/// nonzero target are dropped; any other command not matched below is ignored after
		/// logging.
		/// </summary>
		private void SessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
		{			
			try
			{
				Cmds enCmd = (Cmds)cmd;

				Logger.Info("UI", "===========================================================================================");
				Logger.Info("UI",  "===== Session Event cmd[" + cmd + "] [" + enCmd.ToString() + "] cmdType[" + cmdType + "] target[" + target + "]");
				Logger.Info("UI", "===========================================================================================");
				
				// Matching Target	
				if(0 != target) {
					Logger.Info("UI", "===== Not matched target message! cmd[" + cmd + "] target[" + target + "]");
					return;
				}

				if(Cmds.SELDALIO_ProfileInfo == enCmd) Event_ProfileInfo(arg, requestMsg);
				else if(Cmds.SELDALIO_ProfileSet == enCmd) Event_ProfileSet(arg, requestMsg);
				else if(Cmds.SELDALIO_UserPhotoInfo == enCmd) Event_UserPhotoInfo(arg);
				else if(Cmds.SELDALIO_SetUserPhoto == enCmd) Event_SetUserPhoto(arg);
			}
			catch(Exception ex)
			{
				Logger.Info("UI", ex.StackTrace);
				throw ex;
			}
		}

		/// <summary>
		/// A nonzero ResultId means failure. On success the received profile is kept, and its
		/// UserId and GroupId are overwritten with this form's values, so a later profile set
		/// carries the ids the form was opened with.
		/// </summary>
		public void Event_ProfileInfo(object argument, object requestMsg)
		{
			SELDALIOProfileInfo info = argument as SELDALIOProfileInfo;
			if(null == info) {
				Logger.Warn("UI", "Argument is null!. Skip event");				
				return;
			}
			if(0 != info.ResultId) {
				Logger.Info("UI", "======= Profile Info 정보 요청 실패! resultCode[" + info.ResultId + "]");

				m_evtShowMessageBox evtDelegate = new m_evtShowMessageBox(FrmEvt_ShowMessageBox);
				object[] parList = new object[] {"Failed to get user profile information.", "Notify profile information", MessageBoxButtons.OK, MessageBoxIcon.Warning};
				BeginInvoke(evtDelegate, parList);
				return;
			}
			Logger.Info("UI", "======= Profile Info 정보수신 성공");

			m_oUserProfile = info.UserProfile;

			m_oUserProfile.UserId = m_sUserId;
			m_oUserProfile.GroupId = m_sGroupId;

			BeginInvoke(new m_evtReflectProfile(FrmEvt_ShowProfileInfo));
		}

		/// <summary>
		/// On failure, m_bProfileSetFailed is set and Ok is re-enabled, but m_nRequestCount is not
		/// decremented; the next Ok press resets the count anyway.
		/// </summary>
		public void Event_ProfileSet(object argument, object requestMsg)
		{	
			SELDALIOResult seldalioResult = argument as SELDALIOResult;
			if(null == seldalioResult) {
				Logger.Warn("UI", "Argument is null!. Skip event");				
                    return;
			}
			if(0 != seldalioResult.ResultId) {
				Logger.Info("UI", "======= User Profile 변경 실패! resultCode[" + seldalioResult.ResultId + "]");

				m_evtShowMessageBox evtDelegate = new m_evtShowMessageBox(FrmEvt_ShowMessageBox);
				object[] parList = new object[] {"Failed to modify user profile.", "Notify user profile setting", MessageBoxButtons.OK, MessageBoxIcon.Warning};
				BeginInvoke(evtDelegate, parList);
				
				// The profile object was already updated with the edited text before sending, so
				// the field comparison in Ok would find no difference; this flag makes the next Ok
				// resend it.
				m_bProfileSetFailed = true;
				ChanageFormButtonStatus(true);
				return;
			}
			Logger.Info("UI", "======= Profile 설정 성공");

			// Example: Ok sent a photo and the profile, so the count is 2; profile success brings
			// it to 1, and the form stays open until the last photo page is acknowledged.
			m_nRequestCount--;
			if(0 == m_nRequestCount) {
				DialogResult = DialogResult.OK;
				CloseForm();
			}
		}

		/// <summary>
		/// Each successful reply adds one page, and while the composer is not Filled, the page
		/// after the composer's CurrentPage is requested. Example with TotalPage 3: reply 1
		/// requests page 2, reply 2 requests page 3, and reply 3 fills the composer and shows the
		/// image. A failed reply stops the chain and leaves the picture empty.
		/// </summary>
		public void Event_UserPhotoInfo(object argument)
		{
			SELDALIOUserPhotoInfo info = argument as SELDALIOUserPhotoInfo;
			if(null == info) {
				Logger.Warn("UI", "Argument is null!. Skip event");				
                    return;
			}
			if(0 != info.ResultId) {
				Logger.Info("UI", "======= User Photo 정보 불러오기 실패! resultCode[" + info.ResultId + "]");

				m_evtShowMessageBox evtDelegatePhotoInfoError = new m_evtShowMessageBox(FrmEvt_ShowMessageBox);
				object[] parListPhotoInfoError = new object[] {"Failed to load user photo", "Notify profile information", MessageBoxButtons.OK, MessageBoxIcon.Warning};
				BeginInvoke(evtDelegatePhotoInfoError, parListPhotoInfoError);
				
				return;
			}
			Logger.Info("UI", "======= User Photo 정보 성공! ==========");
			Logger.Info("UI", "Current Page = " + info.CurrentPage);
			Logger.Info("UI", "Total Page = " + info.TotalPage);
			Logger.Info("UI", "PhotoData.Length = " + info.PhotoData.Length);

			m_oUserPhotoComposer.AddPhotoData(info.PhotoData, info.CurrentPage, info.TotalPage);
			if(false == m_oUserPhotoComposer.Filled) {
				SSCPPSProvider.SeldalioReqUserPhotoInfo(m_sUserId, m_oUserPhotoComposer.CurrentPage + 1, 0);
			}
			else {
				Logger.Info("UI", "======= User Photo 정보 불러오기 완료! ==========");

				Image oUserPhoto = m_oUserPhotoComposer.GetImage();
				if(null != oUserPhoto) PictureBoxImageSet(m_pbUserPic, m_oUserPhotoComposer.GetImage());
			}
		}

		/// <summary>
		/// Each successful reply acknowledges one uploaded page and triggers the next. The photo
		/// counts as done only once HasMorePage is false. Example with 3 pages: Ok sends page 1,
		/// the two following replies send pages 2 and 3, and the third reply decrements the count.
		/// </summary>
		public void Event_SetUserPhoto(object argument)
		{
			SELDALIOResult seldalioResult = argument as SELDALIOResult;
			if(null == seldalioResult) {
				Logger.Warn("UI", "Argument is null!. Skip event");				
                    return;
			}
			if(0 != seldalioResult.ResultId) {
				Logger.Info("UI", "======= User Photo Set 실패! resultCode[" + seldalioResult.ResultId + "]");

				m_evtShowMessageBox evtDelegate = new m_evtShowMessageBox(FrmEvt_ShowMessageBox);
				object[] parList = new object[] {"Failed to set user photo", "Notify profile information", MessageBoxButtons.OK, MessageBoxIcon.Warning};
				BeginInvoke(evtDelegate, parList);
				
				// Re-enables Ok so the user can retry; a retry recounts from zero and uploads the
				// photo again from page 1.
				ChanageFormButtonStatus(true);
				return;
			}
			// No upload was started from this form, so there is no next page to send.
			if(null == m_oUserPhotoSender) return;

			if(true == m_oUserPhotoSender.HasMorePage) {
				string strPhoto = m_oUserPhotoSender.GetNextPhotoData();

				Logger.Debug("UI", "==============Send Image Data===============");
				Logger.Debug("UI", "Length = " + strPhoto.Length);
				Logger.Debug("UI", "Page = " + m_oUserPhotoSender.CurrPage);

				SSCPPSProvider.SeldalioReqSetUserPhoto(m_sUserId, m_oUserPhotoSender.TotalPage, m_oUserPhotoSender.CurrPage, strPhoto, 0);
			}
			else {
				m_nRequestCount--;
			}
			if(0 == m_nRequestCount) {
				DialogResult = DialogResult.OK;
				CloseForm();
			}
		}

		private delegate void m_evtSingleArgument(bool bStatus);
		/// <summary>
		/// Re-posts itself to the UI thread when needed, then sets only the Ok button's Enabled
		/// state.
		/// </summary>
		private void ChanageFormButtonStatus(bool bStatus)
		{
			if (InvokeRequired) {
				m_evtSingleArgument evtDelegate = new m_evtSingleArgument(ChanageFormButtonStatus);
				object[] parList = new object[] {bStatus};
				BeginInvoke(evtDelegate, parList);
			}
			else {
				m_btnOk.Enabled = bStatus;
			}
		}

		private delegate void m_evtNoArgument();
		/// <summary>
		/// Marshals Close to the UI thread, because the reply handlers that call it can run on the
		/// event thread.
		/// </summary>
		private void CloseForm()
		{
			if (InvokeRequired) {
				m_evtNoArgument evtDelegate = new m_evtNoArgument(CloseForm);
				BeginInvoke(evtDelegate);
			}
			else {
				this.Close();
			}
		}

		#endregion
					
		#region Form Event Function
		/// <summary>
		/// Closing raises Closed, which unsubscribes SessionEvent.
		/// </summary>
		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{			
			Close();
		}

		private void m_btnOk_Click(object sender, System.EventArgs e)
		{						
			if(null == m_oUserProfile) {
				Logger.Info("UI", "Profile 정보 없음! 화면 정보 출력 못함");
				Close();
				return;
			}
			// Discards any count left over from an earlier attempt that failed.
			m_nRequestCount = 0;

			// The picture box image, which is the thumbnail, is encoded as JPEG and then Base64.
			// PhotoSender splits the text into pages; only the first page is sent here, and
			// Event_SetUserPhoto sends the rest.
			if(true == m_bPictureChange && null != m_pbUserPic.Image) {
				MemoryStream oMemStream = new MemoryStream();
				m_pbUserPic.Image.Save(oMemStream, System.Drawing.Imaging.ImageFormat.Jpeg);
				Byte[] photoData = oMemStream.ToArray();
				string strPhoto = System.Convert.ToBase64String(photoData);

				Logger.Debug("UI", "=========Image Convert to String==========\r\n");
				Logger.Debug("UI", "Byte Total Length:" + photoData.Length);
				Logger.Debug("UI", "String Total Length:" + strPhoto.Length);
				Logger.Debug("UI", "Value:" + strPhoto);

				// An empty encoding starts no upload and adds nothing to the count.
				if(0 < strPhoto.Length) {
					m_oUserPhotoSender = new PhotoSender(strPhoto);					
					string strTempPhoto = m_oUserPhotoSender.GetNextPhotoData();

					Logger.Debug("UI", "==============Send Image Data===============");
					Logger.Debug("UI", "Length = " + strTempPhoto.Length);
					Logger.Debug("UI", "Page = " + m_oUserPhotoSender.CurrPage);

					SSCPPSProvider.SeldalioReqSetUserPhoto(m_sUserId, m_oUserPhotoSender.TotalPage, m_oUserPhotoSender.CurrPage, strTempPhoto, 0);
					m_nRequestCount++;
				}
			}

			// The profile is sent only when at least one field differs from the copy received from
			// the server, or when the previous set was rejected.
			if(m_bProfileSetFailed || m_tbName.Text != m_oUserProfile.UserName || m_tbHomePhoneNum.Text != m_oUserProfile.HomePhoneNumber || m_tbMobilePhoneNum.Text != m_oUserProfile.MobilePhoneNumber  ||
				m_tbEmail.Text != m_oUserProfile.EmailAddress || m_rtbIntroduction.Text != m_oUserProfile.Introduce) {

				// Cleared before sending; a new rejection sets it again in Event_ProfileSet.
				m_bProfileSetFailed = false;
				m_oUserProfile.UserName = m_tbName.Text;
				m_oUserProfile.EmailAddress = m_tbEmail.Text;
				m_oUserProfile.HomePhoneNumber = m_tbHomePhoneNum.Text;
				m_oUserProfile.MobilePhoneNumber = m_tbMobilePhoneNum.Text;
                m_oUserProfile.Introduce = m_rtbIntroduction.Text;

				SSCPPSProvider.SeldalioReqProfileSet(m_oUserProfile, 0);
				m_nRequestCount++;
			}

			// Zero means nothing changed, so the form closes without a server round trip.
			// Otherwise Ok stays disabled until the replies arrive; failure handlers re-enable it.
			if(0 == m_nRequestCount) {
				Close();
			}
			else {
				m_btnOk.Enabled = false;
			}
		}

		/// <summary>
		/// Also wired to a double click on the picture box.
		/// </summary>
		private void m_btnPhoto_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog oFileDialog = new OpenFileDialog();

			oFileDialog.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All Files(*.*)|*.*";
			oFileDialog.Multiselect = false;
			oFileDialog.FilterIndex = 1;
			oFileDialog.RestoreDirectory = true; 

			if(oFileDialog.ShowDialog() == DialogResult.OK) {
				Image tmpImage = Image.FromFile(oFileDialog.FileName);

				// The thumbnail is 110 by 110 whatever the source's aspect ratio, and this
				// thumbnail, not the original file, is what Ok uploads.
				m_pbUserPic.Image = tmpImage.GetThumbnailImage(110, 110, null, System.IntPtr.Zero);
				Logger.Debug("UI", "==========Image Select=============");
				Logger.Debug("UI", m_pbUserPic.Image.Size.ToString());
				m_bPictureChange = true;
			}
		}

		#endregion

		/// <summary>
		/// Without this, the static event would keep calling this form's handler after it has
		/// closed. Removing a new delegate instance works because delegates compare by target and
		/// method.
		/// </summary>
		private void UserProfileFrm_Closed(object sender, System.EventArgs e)
		{
			// Unsubscribe event from SessionPSEventManager
			SessionPSEventManager.SessionEvent -= new SessionPSEventManager._sessionEvent(SessionEvent);
		}

		/// <summary>
		/// Once the downloaded photo is complete, hovering shows it at its natural size from (7,7);
		/// MouseLeave restores the stretched 86 by 86 view at (21,22).
		/// </summary>
		private void m_pbUserPic_MouseEnter(object sender, System.EventArgs e)
		{
			if (m_oUserPhotoComposer.Filled)
			{
				m_pbUserPic.SizeMode = PictureBoxSizeMode.AutoSize;
				m_pbUserPic.Location = new Point(7,7);
			}
		}

		private void m_pbUserPic_MouseLeave(object sender, System.EventArgs e)
		{
			if (m_oUserPhotoComposer.Filled)
			{
				m_pbUserPic.SizeMode = PictureBoxSizeMode.StretchImage;
				m_pbUserPic.Location = new Point(21,22);
				m_pbUserPic.Size = new Size(86, 86);
			}
		}
	}
}
