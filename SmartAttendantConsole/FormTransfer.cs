/*
 * Shows a borderless, bitmap-shaped dialog that takes a destination typed into a text box. On OK
 * or Enter it asks the SELDALIO provider to redirect the call whose id was passed to the
 * constructor. The constructor loads culture-specific button images, shapes the form and buttons
 * from them, and subscribes to a static session event; closing the form removes that subscription.
 * A prompt-cancel session event closes the dialog through BeginInvoke. Dragging the form
 * background with the left button moves the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

namespace SmartAttendantConsole {
    public class FormTransfer : Form {
        #region Private Members
        private System.ComponentModel.IContainer components;
        private Panel m_panelPrompt;
        private Label m_lblTitle;
        private Button m_btnOk;
        private Label m_lblName;
        private Button m_btnCancel;
        private TextBox m_tbxValue;
        private ResourceManager m_oResources;
        /// <summary>
        /// Cursor position inside the form, recorded on mouse down; MouseMove uses it to keep that
        /// point under the cursor while dragging.
        /// </summary>
        private Point m_oPointRect = new Point(0, 0);
        /// <summary>
        /// Call id sent with the redirect request. It stays -1 until the constructor stores the
        /// caller's value.
        /// </summary>
        private int m_nCallId = -1;

        #region Images
        private System.Drawing.Bitmap m_bmpFormBack;

        private System.Drawing.Bitmap m_bmpCancel_normal;
        private System.Drawing.Bitmap m_bmpOk_normal;

        private System.Drawing.Bitmap m_bmpCancel_down;
        private System.Drawing.Bitmap m_bmpOk_down;

        private System.Drawing.Bitmap m_bmpCancel_hover;
        private System.Drawing.Bitmap m_bmpOk_hover;
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// The steps must run in this order. The resource manager must exist before LoadBitmap
        /// reads from it, and InitializeComponent must create the buttons before InitBitmap shapes
        /// them. The resource set belongs to PromptFrm, so the OK and Cancel images are shared with
        /// that form.
        /// </summary>
        public FormTransfer(int nCallId) {
            //加载语言资源
            m_oResources = new ResourceManager(
            "SmartAttendantConsole.MultiLanguage.PromptFrm", typeof(PromptFrm).Assembly);
            //
            // Required for Windows Form Designer support
            InitializeComponent();
            m_nCallId = nCallId;
            LoadBitmap();
            InitBitmap();

            // A static event keeps this form reachable until the handler is removed in
            // FormTransfer_FormClosed. The removal there works with a new delegate instance
            // because delegates for the same method and target compare equal.
            SELDALIO.SessionCMEventManager.SessionEvent +=
                new SELDALIO.SessionCMEventManager._sessionEvent(SessionEvent);
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources.
        /// KeyPreview lets the form's KeyPress handler see keys typed into the text box before the
        /// text box does.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTransfer));
            this.m_panelPrompt = new System.Windows.Forms.Panel();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_lblName = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_tbxValue = new System.Windows.Forms.TextBox();
            this.m_panelPrompt.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelPrompt
            // 
            this.m_panelPrompt.BackColor = System.Drawing.Color.Transparent;
            this.m_panelPrompt.Controls.Add(this.m_lblTitle);
            this.m_panelPrompt.Controls.Add(this.m_btnOk);
            this.m_panelPrompt.Controls.Add(this.m_lblName);
            this.m_panelPrompt.Controls.Add(this.m_btnCancel);
            this.m_panelPrompt.Controls.Add(this.m_tbxValue);
            resources.ApplyResources(this.m_panelPrompt, "m_panelPrompt");
            this.m_panelPrompt.Name = "m_panelPrompt";
            // 
            // m_lblTitle
            // 
            resources.ApplyResources(this.m_lblTitle, "m_lblTitle");
            this.m_lblTitle.Name = "m_lblTitle";
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_lblName
            // 
            resources.ApplyResources(this.m_lblName, "m_lblName");
            this.m_lblName.Name = "m_lblName";
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_tbxValue
            // 
            this.m_tbxValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_tbxValue, "m_tbxValue");
            this.m_tbxValue.Name = "m_tbxValue";
            // 
            // FormTransfer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_panelPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormTransfer";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTransfer_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormTransfer_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTransfer_KeyPress);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormTransfer_MouseMove);
            this.m_panelPrompt.ResumeLayout(false);
            this.m_panelPrompt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Bitmap

        private void LoadBitmap() {
            // The background is an embedded resource found relative to this type's namespace. The
            // button images come from m_oResources for the culture GlobalizationManager returns.
            // Each is wrapped in new Bitmap, so the form holds its own copy.
            m_bmpFormBack = new Bitmap(this.GetType(), "Image.PromptFrm.PromptFrm.bmp");
            m_bmpOk_normal = new Bitmap((Bitmap)m_oResources.GetObject(
                                            "OK_N", GlobalizationManager.GetCultureInfo()));
            m_bmpOk_hover = new Bitmap((Bitmap)m_oResources.GetObject(
                                            "OK_O", GlobalizationManager.GetCultureInfo()));
            m_bmpOk_down = new Bitmap((Bitmap)m_oResources.GetObject(
                                            "OK_D", GlobalizationManager.GetCultureInfo()));

            m_bmpCancel_normal = new Bitmap((Bitmap)m_oResources.GetObject(
                                            "Cancel_N", GlobalizationManager.GetCultureInfo()));
            m_bmpCancel_hover = new Bitmap((Bitmap)m_oResources.GetObject(
                                            "Cancel_O", GlobalizationManager.GetCultureInfo()));
            m_bmpCancel_down = new Bitmap((Bitmap)m_oResources.GetObject(
                                            "Cancel_D", GlobalizationManager.GetCultureInfo()));
        }

        private void InitBitmap() {
            BitmapRegion.CreateControlRegion(this, m_bmpFormBack);
            BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_normal);
            BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_normal);
        }

        /// <summary>
        /// The sender is matched by reference, and a sender that is neither button is ignored. The
        /// hover and normal helpers below follow the same pattern.
        /// </summary>
        private void ButtonDownBitmap(System.Object sender) {
            if (sender == m_btnCancel) { //sender是button
                BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_down);
            } else if (sender == m_btnOk) {
                BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_down);
            }
        }

        private void ButtonHoverBitmap(System.Object sender) {
            if (sender == m_btnCancel) { //sender是button
                BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_hover);
            } else if (sender == m_btnOk) {
                BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_hover);
            }
        }

        private void ButtonNormalBitmap(System.Object sender) {
            if (sender == m_btnCancel) { //sender是button
                BitmapRegion.CreateControlRegion(m_btnCancel, m_bmpCancel_normal);
            } else if (sender == m_btnOk) {
                BitmapRegion.CreateControlRegion(m_btnOk, m_bmpOk_normal);
            }
        }

        /// <summary>
        /// Pressing shows the down image, release and leave restore the normal image, and enter
        /// shows the hover image.
        /// </summary>
        private void Button_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
            ButtonDownBitmap(sender);
        }

        private void Button_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
            ButtonNormalBitmap(sender);
        }

        private void Button_MouseEnter(System.Object sender, System.EventArgs e) {
            ButtonHoverBitmap(sender);
        }

        private void Button_MouseLeave(System.Object sender, System.EventArgs e) {
            ButtonNormalBitmap(sender);
        }
        #endregion

        #region Session Event
        /// <summary>
        /// Every event is logged, but only PromptCancelNotify acts. The exception is logged before it
        /// is thrown again.
        /// </summary>
        private void SessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg) {
            try {
                // The enum cast is used only to log a readable name, while the switch compares the
                // raw int. A value with no matching member logs as its number.
                SELDALIO.Cmds c = (SELDALIO.Cmds)cmd;

                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event cmd[" + cmd + "] [" + c.ToString() + "] cmdType[" + cmdType + "] target[" + target + "]");
                Logger.Info("UI", "===========================================================================================");
                // Only the prompt-cancel command is acted on; every other command is only logged.
                switch (cmd) {
                    case (int)SELDALIO.Cmds.SELDALIO_PromptCancelNotify: Event_PromptCancel(arg);      break;
                }
            }
            catch (Exception exp) {
                Logger.Info("UI", exp.StackTrace);
                throw exp;
            }
        }

        //CmNsPromptCancelInd:提示信息框被取消
        private void Event_PromptCancel(object argument) {
            try {
                // A null argument passes the cast and is caught by the check below, so the event
                // is skipped with a warning; an argument of any other type throws here.
                SELDALIO.SELDALIOPrompt aPrompt = (SELDALIO.SELDALIOPrompt) argument;
                if(null == aPrompt)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event Prompt Cancel");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Name                     : " + aPrompt.Name);
                Logger.Debug("UI", "===== DisplayValue             : " + aPrompt.DisplayValue);
                Logger.Debug("UI", "===== InputType                : " + aPrompt.InputType);
                Logger.Debug("UI", "===== PromptId                 : " + aPrompt.PromptId);
                Logger.Debug("UI", "===== ReasonType               : " + aPrompt.ReasonType);
                Logger.Debug("UI", "===== OutputValue              : " + aPrompt.OutputValue);
                Logger.Debug("UI", "===========================================================================================");

                // BeginInvoke queues the close on the form's UI thread, and this handler returns
                // without waiting for it.
                this.BeginInvoke(new m_evtFrmClose(this.Close));
            }
            catch (Exception exp) {
                throw exp;
            }
        }
        #endregion

        #region Event
        //关闭窗体函数委托
        public delegate void m_evtFrmClose();


        private void FormTransfer_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            // Removing the handler stops later session events from reaching a closed form.
            SELDALIO.SessionCMEventManager.SessionEvent -=
                new SELDALIO.SessionCMEventManager._sessionEvent(SessionEvent);
        }

        private void FormTransfer_MouseDown(object sender, MouseEventArgs e) {
            // Holds the press point in client coordinates as the fixed grab offset for the drag.
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;
        }

        private void FormTransfer_MouseMove(object sender, MouseEventArgs e) {
            // The form moves by the cursor's offset from the press point. For example, pressed at
            // (10,5) and now at (30,12), the form moves by (20,7), after which the cursor is again
            // at (10,5) inside the form.
            if (e.Button == MouseButtons.Left) {
                Point point = new Point();
                point = Location;
                point = new Point(point.X + e.X - m_oPointRect.X,
                    Location.Y + e.Y - m_oPointRect.Y);
                Location = point;
            }
        }

        private void m_btnOk_Click(object sender, EventArgs e) {
            // Sends a redirect action for m_nCallId with the text box content as it stands, even
            // when empty. The form closes right after the request is made.
            SmartAttendantConsole.SELDALIO.SSCPCMProvider.SeldalioReqAction(
                SmartAttendantConsole.SELDALIO.ActionDescript.RedirectAct, m_nCallId, "", m_tbxValue.Text, "0", -1, 0, 0);
            this.Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e) {
            // Cancel sends nothing; FormClosed still removes the session subscription.
            this.Close();
        }

        private void FormTransfer_KeyPress(object sender, KeyPressEventArgs e) {
            switch (e.KeyChar) {
                // Enter acts like clicking OK, since PerformClick runs m_btnOk_Click. Every other
                // key, including the digits and backspace, falls through to break without setting
                // Handled, so the text box still receives it.
                case '\r':
                    m_btnOk.PerformClick();
                    break;
                case '\b':
                    break;
                case '0':
                    break;
                case '1':
                    break;
                case '2':
                    break;
                case '3':
                    break;
                case '4':
                    break;
                case '5':
                    break;
                case '6':
                    break;
                case '7':
                    break;
                case '8':
                    break;
                case '9':
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
