/*
 * Shows a borderless, bitmap-shaped dialog that answers one incoming prompt, either by asking for
 * another user's address or by asking whether to accept a user. The constructor builds the
 * controls, loads the embedded bitmaps, shapes the form and buttons to them, fills the labels from
 * the prompt and subscribes to session events. Ok and Cancel each send one response through
 * SSCPCMProvider.SeldalioResPrompt and then close the form. A cancel notification for the same
 * terminal closes the form through BeginInvoke, and closing the form removes the session
 * subscription. Dragging on the form or its panel moves the window, and mouse events on the
 * buttons swap their bitmaps.
 */
namespace SmartAttendantConsole {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SmartAttendantConsole.SELDALIO;

    public partial class PromptFrm : Form {
        /// <summary>
        /// Prompt this dialog answers: its TerminalId filters session events, its ReasonType picks
        /// the layout and the cancel word, and its ids and address go into every response.
        /// </summary>
        private SELDALIOPrompt m_oPrompt;
        private Bitmap m_bmpFormBack;

        /// <summary>
        /// Each button has three bitmaps (normal, down, hover), which the mouse handlers swap in as
        /// the button's region.
        /// </summary>
        private Bitmap m_bmpCancel_normal;
        private Bitmap m_bmpOk_normal;
        private Bitmap m_bmpCancel_down;
        private Bitmap m_bmpOk_down;
        private Bitmap m_bmpCancel_hover;
        private Bitmap m_bmpOk_hover;

        private System.Windows.Forms.Label m_lblName;
        private System.Windows.Forms.TextBox m_tbxValue;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
        private Panel m_panelPrompt;
        private Label m_lblTitle;
        private ComboBox m_cbxUserClass;
        private ComboBox m_cbxMedia;
        private Label m_lblNotify;

        /// <summary>
        /// Offset of the mouse-down point inside the form, kept so PromptFrm_MouseMove can hold
        /// that point under the cursor while dragging.
        /// </summary>
        private System.Drawing.Point m_oPointRect = new Point(0, 0);

        /// <summary>
        /// InitializeComponent must run first, because InitBitmap shapes m_btnOk and m_btnCancel,
        /// which only exist after it.
        /// </summary>
        public PromptFrm(SELDALIOPrompt oPrompt) {
            InitializeComponent();
            LoadBitmap();
            InitBitmap();

            m_oPrompt = oPrompt;
            m_lblName.Text = m_oPrompt.DisplayValue;

            // Only the add-party reason keeps the address text box; any other reason hides it and
            // shows OutputValue in m_lblNotify, which sits over nearly the same spot (120,41
            // against 120,46).
            if (m_oPrompt.ReasonType == PromptReasonType.PromptReasonAddParty) {
                m_lblTitle.Text = "Input  address  of  other  user";
            }
            else {
                m_lblTitle.Text = "Do  you  accept  this  user?";
                m_tbxValue.Visible = false;
                
                m_lblNotify.Text = m_oPrompt.OutputValue;
                m_lblNotify.Visible = true;
            }

            // Index 0 selects "Participant" and "Audio Call", so Ok sends a defined code even if
            // the user never touches the combos.
            m_cbxUserClass.SelectedIndex = 0;
            m_cbxMedia.SelectedIndex = 0;

            // The event is reached through the type name, so the subscription keeps this form
            // referenced until PromptFrm_Closed removes it.
            SessionCMEventManager.SessionEvent += SessionEvent;
        }

        private void LoadBitmap() {
            // Bitmap(Type, string) loads a manifest resource from the type's assembly, and the
            // name is resolved relative to the type's namespace.
            m_bmpFormBack = new Bitmap(this.GetType(), "Image.PromptFrm.PromptFrm.bmp");

            m_bmpOk_normal = new Bitmap(this.GetType(), "Image.Share.OK_N.bmp");
            m_bmpOk_hover = new Bitmap(this.GetType(), "Image.Share.OK_O.bmp");
            m_bmpOk_down = new Bitmap(this.GetType(), "Image.Share.OK_D.bmp");

            m_bmpCancel_normal = new Bitmap(this.GetType(), "Image.Share.Cancel_N.bmp");
            m_bmpCancel_hover = new Bitmap(this.GetType(), "Image.Share.Cancel_O.bmp");
            m_bmpCancel_down = new Bitmap(this.GetType(), "Image.Share.Cancel_D.bmp");
        }

        private void InitBitmap() {
                // The form starts from its background bitmap and both buttons start from their
                // normal bitmaps.
                BitmapRegion.CreateControlRegion(this, m_bmpFormBack);
                BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_normal);
                BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_normal);
        }

        /**
         * 버튼 상태에 따른 bitmap세팅
         */
        private void ButtonDownBitmap(object sender) {
                // Sender is compared by reference, so a control other than the two buttons changes
                // nothing.
                if (sender == m_btnCancel) {
                    BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_down);
                }
                else if (sender == m_btnOk) {
                    BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_down);
                }
        }

        private void ButtonHoverBitmap(object sender) {
                if (sender == m_btnCancel) {
                    BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_hover);
                }
                else if (sender == m_btnOk) {
                    BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_hover);
                }
        }
        /// <summary>
        /// Both MouseUp and MouseLeave call this, so releasing over a button restores the normal
        /// bitmap rather than the hover one.
        /// </summary>
        private void ButtonNormalBitmap(object sender) {
                if (sender == m_btnCancel) {
                    BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_normal);
                }
                else if (sender == m_btnOk) {
                    BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_normal);
                }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptFrm));
            this.m_lblName = new System.Windows.Forms.Label();
            this.m_tbxValue = new System.Windows.Forms.TextBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_panelPrompt = new System.Windows.Forms.Panel();
            this.m_lblNotify = new System.Windows.Forms.Label();
            this.m_cbxMedia = new System.Windows.Forms.ComboBox();
            this.m_cbxUserClass = new System.Windows.Forms.ComboBox();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.m_panelPrompt.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblName
            // 
            this.m_lblName.Location = new System.Drawing.Point(8, 42);
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.Size = new System.Drawing.Size(104, 23);
            this.m_lblName.TabIndex = 2;
            this.m_lblName.Text = ":";
            this.m_lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_tbxValue
            // 
            this.m_tbxValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbxValue.Location = new System.Drawing.Point(120, 46);
            this.m_tbxValue.Name = "m_tbxValue";
            this.m_tbxValue.Size = new System.Drawing.Size(248, 14);
            this.m_tbxValue.TabIndex = 0;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(24, 72);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(56, 16);
            this.m_btnOk.TabIndex = 3;
            this.m_btnOk.Text = "Ok";
            this.m_btnOk.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            this.m_btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnOk.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(96, 72);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(55, 16);
            this.m_btnCancel.TabIndex = 4;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            this.m_btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnCancel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_panelPrompt
            // 
            this.m_panelPrompt.BackColor = System.Drawing.Color.Transparent;
            this.m_panelPrompt.Controls.Add(this.m_lblNotify);
            this.m_panelPrompt.Controls.Add(this.m_cbxMedia);
            this.m_panelPrompt.Controls.Add(this.m_cbxUserClass);
            this.m_panelPrompt.Controls.Add(this.m_lblTitle);
            this.m_panelPrompt.Controls.Add(this.m_btnOk);
            this.m_panelPrompt.Controls.Add(this.m_lblName);
            this.m_panelPrompt.Controls.Add(this.m_btnCancel);
            this.m_panelPrompt.Controls.Add(this.m_tbxValue);
            this.m_panelPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelPrompt.Location = new System.Drawing.Point(0, 0);
            this.m_panelPrompt.Name = "m_panelPrompt";
            this.m_panelPrompt.Size = new System.Drawing.Size(400, 104);
            this.m_panelPrompt.TabIndex = 5;
            this.m_panelPrompt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PromptFrm_MouseMove);
            this.m_panelPrompt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PromptFrm_MouseDown);
            // 
            // m_lblNotify
            // 
            this.m_lblNotify.Location = new System.Drawing.Point(120, 41);
            this.m_lblNotify.Name = "m_lblNotify";
            this.m_lblNotify.Size = new System.Drawing.Size(256, 23);
            this.m_lblNotify.TabIndex = 8;
            this.m_lblNotify.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblNotify.Visible = false;
            // 
            // m_cbxMedia
            // 
            this.m_cbxMedia.Items.AddRange(new object[] {
            "Audio Call",
            "Video Call"});
            this.m_cbxMedia.Location = new System.Drawing.Point(283, 75);
            this.m_cbxMedia.Name = "m_cbxMedia";
            this.m_cbxMedia.Size = new System.Drawing.Size(96, 20);
            this.m_cbxMedia.TabIndex = 7;
            // 
            // m_cbxUserClass
            // 
            this.m_cbxUserClass.Items.AddRange(new object[] {
            "Participant",
            "Audience"});
            this.m_cbxUserClass.Location = new System.Drawing.Point(171, 75);
            this.m_cbxUserClass.Name = "m_cbxUserClass";
            this.m_cbxUserClass.Size = new System.Drawing.Size(104, 20);
            this.m_cbxUserClass.TabIndex = 6;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Location = new System.Drawing.Point(48, 6);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(344, 23);
            this.m_lblTitle.TabIndex = 5;
            this.m_lblTitle.Text = "Input address of other user";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PromptFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 104);
            this.Controls.Add(this.m_panelPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PromptFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prompt";
            this.Closed += new System.EventHandler(this.PromptFrm_Closed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PromptFrm_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PromptFrm_KeyPress);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PromptFrm_MouseMove);
            this.m_panelPrompt.ResumeLayout(false);
            this.m_panelPrompt.PerformLayout();
            this.ResumeLayout(false);

        }
        
        #endregion

        /// <summary>
        /// Every event is logged first and then dropped unless target equals this prompt's
        /// TerminalId, so each open prompt form reacts only to its own terminal. Only
        /// SELDALIO_PromptCancelNotify is acted on, and any exception is logged and rethrown to the
        /// raiser.
        /// </summary>
        private void SessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg) {
            try {
                Cmds cmdValue = (Cmds)cmd;

                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event cmd[" + cmd + "] [" + cmdValue.ToString() + "] cmdType[" + cmdType + "] target[" + target + "]");
                Logger.Info("UI", "===========================================================================================");
                if (target != m_oPrompt.TerminalId) {
                    Logger.Info("UI", "===== Not matched target message! cmd[" + cmd + "] target[" + m_oPrompt.TerminalId + ":" + target + "]");
                    return;
                }

                switch (cmd) {
                    case (int)Cmds.SELDALIO_PromptCancelNotify:
                        Event_PromptCancel(arg);
                        break;
                }

            }
            catch (Exception e) {
                Logger.Info("UI", e.StackTrace);
                throw e;
            }
        }

        private void Event_PromptCancel(object argument) {
            try {
                // A non-prompt argument makes the cast throw, while a null argument passes the
                // cast and is skipped here.
                SELDALIOPrompt oPrompt = (SELDALIOPrompt)argument;
                if (oPrompt == null) {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event Prompt Cancel");
                Logger.Debug("UI", "===========================================================================================");

                Logger.Debug("UI", "===== Name                     : " + oPrompt.Name);
                Logger.Debug("UI", "===== DisplayValue             : " + oPrompt.DisplayValue);
                Logger.Debug("UI", "===== InputType                : " + oPrompt.InputType);
                Logger.Debug("UI", "===== PromptId                 : " + oPrompt.PromptId);
                Logger.Debug("UI", "===== ReasonType               : " + oPrompt.ReasonType);
                Logger.Debug("UI", "===== OutputValue              : " + oPrompt.OutputValue);
                Logger.Debug("UI", "===========================================================================================");

                // BeginInvoke queues Close on the thread that owns the form and returns at once,
                // so the form is not closed on the thread raising the event.
                this.BeginInvoke(new m_evtFrmClose(this.Close));
            }
            catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// Delegate with the parameterless void signature of Close, used only to marshal Close
        /// through BeginInvoke.
        /// </summary>
        public delegate void m_evtFrmClose();

        /// <summary>
        /// The handler is removed here, so it also runs when Ok, Cancel or a cancel notification
        /// closes the form.
        /// </summary>
        private void PromptFrm_Closed(object sender, EventArgs e) {
            SessionCMEventManager.SessionEvent -= SessionEvent;
        }

        #region Event
        /// <summary>
        /// The panel is docked to Fill at (0,0), so its client coordinates match the form's and one
        /// offset serves both.
        /// </summary>
        private void PromptFrm_MouseDown(object sender, MouseEventArgs e) {
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;
        }

        /// <summary>
        /// Example: the mouse is pressed at (30,10) with the form at (200,100), and a move event
        /// arrives at (35,12); the new Location is (205,102), which keeps the grabbed point under
        /// the cursor.
        /// </summary>
        private void PromptFrm_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Point oPoint;

                Point oPointTmp = Location;
                oPoint = new Point(oPointTmp.X + e.X - m_oPointRect.X,
                    Location.Y + e.Y - m_oPointRect.Y);

                Location = oPoint;
            }
        }

        /// <summary>
        /// The result code comes from the two combos: Audio Call with Participant gives "ap", Audio
        /// Call with Audience gives "aa", Video Call with Participant gives "vp", and Video Call
        /// with Audience gives "va".
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e) {
            if (m_oPrompt.ReasonType == PromptReasonType.PromptReasonAddParty) {
                string resultValue = string.Empty;
                if (m_cbxMedia.SelectedIndex == 0) {
                    if (m_cbxUserClass.SelectedIndex == 0) {
                        resultValue = "ap";
                    }
                    else {
                        resultValue = "aa";
                    }
                }
                else {
                    if (m_cbxUserClass.SelectedIndex == 0) {
                        resultValue = "vp";
                    }
                    else {
                        resultValue = "va";
                    }
                }
                // TerminalId is passed twice, the second time cast to uint.
                SSCPCMProvider.SeldalioResPrompt(m_oPrompt.MessageId,
                    m_oPrompt.TerminalId, m_oPrompt.Address, m_oPrompt.PromptId,
                    m_tbxValue.Text, resultValue, (uint)m_oPrompt.TerminalId);
            }
            else {
                string resultValue = string.Empty;
                if (m_cbxMedia.SelectedIndex == 0) {
                    if (m_cbxUserClass.SelectedIndex == 0) {
                        resultValue = "ap";
                    }
                    else {
                        resultValue = "aa";
                    }
                }
                else {
                    if (m_cbxUserClass.SelectedIndex == 0) {
                        resultValue = "vp";
                    }
                    else {
                        resultValue = "va";
                    }
                }

                SSCPCMProvider.SeldalioResPrompt(m_oPrompt.MessageId,
                    m_oPrompt.TerminalId, m_oPrompt.Address, m_oPrompt.PromptId,
                    m_tbxValue.Text, resultValue, (uint)m_oPrompt.TerminalId);
            }
            // Closing raises Closed, which drops the session subscription.
            this.Close();
        }

        /// <summary>
        /// In the slot where Ok sends the combo code, Cancel sends "cancel" for an add-party prompt
        /// and "reject" for any other reason.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e) {
            if (m_oPrompt.ReasonType == PromptReasonType.PromptReasonAddParty) {
                SSCPCMProvider.SeldalioResPrompt(m_oPrompt.MessageId,
                    m_oPrompt.TerminalId, m_oPrompt.Address, m_oPrompt.PromptId,
                    m_tbxValue.Text, "cancel", (uint)m_oPrompt.TerminalId);
            }
            else {
                SSCPCMProvider.SeldalioResPrompt(m_oPrompt.MessageId,
                    m_oPrompt.TerminalId, m_oPrompt.Address, m_oPrompt.PromptId,
                    m_tbxValue.Text, "reject", (uint)m_oPrompt.TerminalId);
            }
            this.Close();
        }

        /// <summary>
        /// KeyPreview is true, so the form sees key presses from its child controls, including the
        /// text box, before they do.
        /// </summary>
        private void PromptFrm_KeyPress(object sender, KeyPressEventArgs e) {
            switch (e.KeyChar) {
                case (char)8:
                    break;
                // Enter only moves focus to Ok and does not click it.
                case (char)13:
                    m_btnOk.Focus();
                    break;
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// These four handlers are shared by both buttons, and the Button*Bitmap helpers use sender
        /// to pick which button's bitmaps to apply.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e) {
            ButtonDownBitmap(sender);
        }

        private void Button_MouseUp(object sender, MouseEventArgs e) {
            ButtonNormalBitmap(sender);
        }

        private void Button_MouseEnter(object sender, EventArgs e) {
            ButtonHoverBitmap(sender);
        }

        private void Button_MouseLeave(object sender, EventArgs e) {
            ButtonNormalBitmap(sender);
        }
        #endregion
    }
}
