/*
 * Borderless, bitmap-skinned dialog for entering one server address and port. The constructor
 * loads the localized resource set, builds the controls, then loads the images and cuts the form
 * and button shapes from them. It then picks a title from the server type and fills both text
 * boxes. Mouse enter, leave and release on a button switch its region between the normal and hover
 * images. Ok validates the fields before closing with OK, and Cancel closes through its
 * designer-set DialogResult. The caller reads ServerIP and Port afterwards.
 */
namespace SmartAttendantConsole
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;

	/// <summary>
	/// Borderless, skinned dialog that edits one server address and port and hands them back
	/// through ServerIP and Port.
	/// </summary>
	public class FormConfigServer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label		m_lblTitle;
		private System.Windows.Forms.Button		m_btnClose;
		private System.Windows.Forms.Button		m_btnCancel;
		private System.Windows.Forms.Button		m_btnOk;
		private System.Windows.Forms.TextBox	m_tbPort;
		private System.Windows.Forms.TextBox	m_tbServerIP;

		/// <summary>
		/// Frame image for the whole form. Each button has three images, chosen by resource-key
		/// suffix N, O or D. The hover set comes from the O keys and the pressed set from the D
		/// keys.
		/// </summary>
		private System.Drawing.Bitmap	m_bmpSettingFrm;
		private System.Drawing.Bitmap	m_bmpClose_down;
		private System.Drawing.Bitmap	m_bmpClose_hover;
		private System.Drawing.Bitmap	m_bmpClose_normal;
		private System.Drawing.Bitmap	m_bmpOk_down;
		private System.Drawing.Bitmap	m_bmpOk_hover;
		private System.Drawing.Bitmap	m_bmpOk_normal;
		private System.Drawing.Bitmap	m_bmpCancel_down;
		private System.Drawing.Bitmap	m_bmpCancel_hover;
		private System.Drawing.Bitmap	m_bmpCancel_normal;

		/// <summary>
		/// Grab point written by FromConfigServer_MouseDown and read by FromConfigServer_MouseMove.
		/// It stays (0,0) until the first press.
		/// </summary>
		private System.Drawing.Point	m_oPointRect = new System.Drawing.Point(0,0);
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Shared by LoadBitmap, the title lookup and the validation messages, so it must be
		/// assigned before any of them run.
		/// </summary>
		private ResourceManager m_oResources = null;

		/// <summary>
		/// Disposes the designer container when there is one, then lets the base form release its
		/// child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Cancel has DialogResult.Cancel and is the form's CancelButton, so clicking it or
		/// pressing Escape closes a modal dialog with Cancel and needs no Click handler. Ok has no
		/// DialogResult, so whether it closes depends on m_btnOk_Click. The title label and the
		/// form background both route mouse down and move to the drag handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigServer));
			this.m_lblTitle = new System.Windows.Forms.Label();
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.m_tbPort = new System.Windows.Forms.TextBox();
			this.m_tbServerIP = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_lblTitle
			// 
			this.m_lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.m_lblTitle.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold);
			this.m_lblTitle.ForeColor = System.Drawing.SystemColors.Desktop;
			this.m_lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_lblTitle.Location = new System.Drawing.Point(40, 9);
			this.m_lblTitle.Name = "m_lblTitle";
			this.m_lblTitle.Size = new System.Drawing.Size(260, 15);
			this.m_lblTitle.TabIndex = 14;
			this.m_lblTitle.Text = "Setting";
			this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FromConfigServer_MouseMove);
			this.m_lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FromConfigServer_MouseDown);
			// 
			// m_btnClose
			// 
			this.m_btnClose.BackColor = System.Drawing.Color.Transparent;
			this.m_btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_btnClose.Location = new System.Drawing.Point(379, 1);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.Size = new System.Drawing.Size(16, 16);
			this.m_btnClose.TabIndex = 13;
			this.m_btnClose.UseVisualStyleBackColor = false;
			this.m_btnClose.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
			this.m_btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnClose.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Font = new System.Drawing.Font("Arial", 9F);
			this.m_btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_btnCancel.Location = new System.Drawing.Point(305, 93);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(66, 20);
			this.m_btnCancel.TabIndex = 12;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.UseVisualStyleBackColor = false;
			this.m_btnCancel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnCancel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_btnOk
			// 
			this.m_btnOk.BackColor = System.Drawing.Color.Transparent;
			this.m_btnOk.Font = new System.Drawing.Font("Arial", 9F);
			this.m_btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_btnOk.Location = new System.Drawing.Point(234, 93);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(66, 20);
			this.m_btnOk.TabIndex = 11;
			this.m_btnOk.Text = "Ok";
			this.m_btnOk.UseVisualStyleBackColor = false;
			this.m_btnOk.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
			this.m_btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnOk.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_tbPort
			// 
			this.m_tbPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_tbPort.Location = new System.Drawing.Point(120, 71);
			this.m_tbPort.Name = "m_tbPort";
			this.m_tbPort.Size = new System.Drawing.Size(248, 14);
			this.m_tbPort.TabIndex = 10;
			// 
			// m_tbServerIP
			// 
			this.m_tbServerIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_tbServerIP.Location = new System.Drawing.Point(120, 45);
			this.m_tbServerIP.Name = "m_tbServerIP";
			this.m_tbServerIP.Size = new System.Drawing.Size(248, 14);
			this.m_tbServerIP.TabIndex = 9;
			// 
			// FormConfigServer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 128);
			this.Controls.Add(this.m_lblTitle);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOk);
			this.Controls.Add(this.m_tbPort);
			this.Controls.Add(this.m_tbServerIP);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormConfigServer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormConfigServer";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FromConfigServer_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FromConfigServer_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The address and port strings go into the text boxes as given, with no checking. Only
		/// Call_Manager, Presence_Server and Media_Server change the title.
		/// </summary>
		public FormConfigServer(string sServerIP,string sPort,Data.ServerType enServer)
		{
			// Must run before LoadBitmap and the title lookup, which both read from this manager.
			m_oResources = new ResourceManager("SmartAttendantConsole.MultiLanguage.FormConfigServer", typeof(FormConfigServer).Assembly);
			InitializeComponent();
			LoadBitmap();
			InitBitmap();

			// Runs after InitializeComponent so it replaces the designer title; any other server
			// type keeps "Setting".
			if(enServer == Data.ServerType.Call_Manager)
			{
				m_lblTitle.Text=m_oResources.GetString("StringCallManager.Text", GlobalizationManager.GetCultureInfo());
			}
			else if(enServer == Data.ServerType.Presence_Server)
			{
				m_lblTitle.Text=m_oResources.GetString("StringPresenceServer.Text", GlobalizationManager.GetCultureInfo());
			}
			else if(enServer == Data.ServerType.Media_Server)
			{
				m_lblTitle.Text=m_oResources.GetString("StringMediaServer.Text", GlobalizationManager.GetCultureInfo());
			}

			m_tbServerIP.Text=sServerIP;
			m_tbPort.Text=sPort;
		}	
		// Property
		public string ServerIP
		{
			// Returns the live, untrimmed text box contents. The value can therefore be read after
			// Cancel as well, when it has not been validated.
			get{
				return m_tbServerIP.Text;
			}
		}
		public string Port
		{
			get{
				return m_tbPort.Text;
			}
		}	
	
		private void LoadBitmap()
		{
			// Read from a resource embedded under this type's namespace, not through m_oResources,
			// so the frame image does not vary by culture.
			m_bmpSettingFrm = new System.Drawing.Bitmap(this.GetType(), "Image.ConfigServer.SettingForm.bmp");

			// Each image is copied into a new Bitmap owned by this form.
			m_bmpClose_normal = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("Close_N", GlobalizationManager.GetCultureInfo()));
			m_bmpClose_hover = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("Close_O", GlobalizationManager.GetCultureInfo())); 
			m_bmpClose_down = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("Close_D", GlobalizationManager.GetCultureInfo()));

			m_bmpOk_normal = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("OK_N", GlobalizationManager.GetCultureInfo()));
			m_bmpOk_hover = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("OK_O", GlobalizationManager.GetCultureInfo())); 
			m_bmpOk_down = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("OK_D", GlobalizationManager.GetCultureInfo()));

			m_bmpCancel_normal = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("Cancel_N", GlobalizationManager.GetCultureInfo()));
			m_bmpCancel_hover = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("Cancel_O", GlobalizationManager.GetCultureInfo())); 
			m_bmpCancel_down = new Bitmap((System.Drawing.Bitmap) m_oResources.GetObject("Cancel_D", GlobalizationManager.GetCultureInfo()));
		}
		
		private void InitBitmap()
		{
			// Shapes the form and each button to its bitmap. The form has no border or caption, so
			// the bitmap supplies the whole frame.
			BitmapRegion.CreateControlRegion(this,m_bmpSettingFrm);
			// Each button starts with the region of its normal image. The hover and release
			// handlers reshape it later.
			BitmapRegion.CreateControlRegion(m_btnClose,m_bmpClose_normal);
			BitmapRegion.CreateControlRegion(m_btnOk,m_bmpOk_normal);
			BitmapRegion.CreateControlRegion(m_btnCancel,m_bmpCancel_normal);
		}
		
		private void ButtonDownBitmap(object sender)
		{
			if(sender == m_btnClose)
			{
				BitmapRegion.CreateControlRegion(m_btnClose,m_bmpClose_down);
			}
			else if(sender == m_btnOk)
			{
				BitmapRegion.CreateControlRegion(m_btnOk,m_bmpOk_down);
			}
			else if(sender == m_btnCancel)
			{
				BitmapRegion.CreateControlRegion(m_btnCancel,m_bmpCancel_down);
			}
		}

		/// <summary>
		/// The sender is matched by reference against the three button fields. Any other sender
		/// changes nothing.
		/// </summary>
		private void ButtonHoverBitmap(object sender)
		{
			if(sender == m_btnClose)
			{
				BitmapRegion.CreateControlRegion(m_btnClose,m_bmpClose_hover);
			}
			else if(sender == m_btnOk)
			{
				BitmapRegion.CreateControlRegion(m_btnOk,m_bmpOk_hover);
			}
			else if(sender == m_btnCancel)
			{
				BitmapRegion.CreateControlRegion(m_btnCancel,m_bmpCancel_hover);
			}		
		}
		
		/// <summary>
		/// Called from both MouseUp and MouseLeave, so the normal shape returns when a press ends
		/// and when the pointer leaves.
		/// </summary>
		private void ButtonNormalBitmap(object sender)
		{
			if(sender == m_btnClose)
			{
				BitmapRegion.CreateControlRegion(m_btnClose,m_bmpClose_normal);
			}
			else if(sender == m_btnOk)
			{
				BitmapRegion.CreateControlRegion(m_btnOk,m_bmpOk_normal);
			}
			else if(sender == m_btnCancel)
			{
				BitmapRegion.CreateControlRegion(m_btnCancel,m_bmpCancel_normal);
			}
		}
		
		/// <summary>
		/// Releasing restores the normal image even while the pointer is still over the button.
		/// </summary>
		private void Button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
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
		/// Stops at the first failing field and warns about that field only. Whitespace counts as
		/// filled, and the port must be numeric, with no range check here.
		/// </summary>
		private bool IsValidate()
		{
			//' Server IP
			if(m_tbServerIP.Text.Length == 0)
			{
				// These lookups pass no culture, so ResourceManager uses the current UI culture.
				// The title and image lookups pass GlobalizationManager's culture instead.
				MessageBox.Show(this, 
					m_oResources.GetString("MessageBoxInputIP.Text"),
					m_oResources.GetString("MessageBoxInputIP.Caption"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			//' Port
			if(m_tbPort.Text.Length == 0)
			{
				MessageBox.Show(this, 
					m_oResources.GetString("MessageBoxInputPort.Text"),
					m_oResources.GetString("MessageBoxInputPort.Caption"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// The port is only tested by Constant.IsNumeric and never converted here. Port still
			// hands back the text, for example "5060" stays a string.
			if(!Constant.IsNumeric(m_tbPort.Text))
			{
				MessageBox.Show(this, 
					m_oResources.GetString("MessageBoxInvalidPort.Text"),
					m_oResources.GetString("MessageBoxInvalidPort.Caption"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		private void m_btnOk_Click(object sender, System.EventArgs e)
		{
			// On failure the dialog stays open with the entered text intact, so the user can
			// correct the field named in the warning.
			if(IsValidate())
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Closes without setting DialogResult. A form shown with ShowDialog then reports Cancel.
		/// </summary>
		private void m_btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Records the grab point relative to whichever control was pressed, the title label or the
		/// form background. Together with MouseMove this lets the borderless form be dragged.
		/// </summary>
		private void FromConfigServer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.m_oPointRect.X = e.X; 
			this.m_oPointRect.Y = e.Y; 
		}

		private void FromConfigServer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Moving the mouse without the left button held does nothing. A drag only follows a
			// press made on the label or the background.
			if(e.Button == MouseButtons.Left)
			{
				Point oLocation = this.Location;
				// Offset math, e.g. form at (100,200), press at (30,10), mouse now at (35,12)
				// gives (105,202). Both points are relative to the same control because the
				// pressed control keeps mouse capture during the drag.
				oLocation = new Point(oLocation.X + (e.X - m_oPointRect.X), this.Location.Y + (e.Y - m_oPointRect.Y));
				this.Location = oLocation;
			}
		}		
	}
}
