using System;
using System.Drawing;
using System.Windows.Forms;

using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Dialog to add a personal contact or to change one: name, e-mail, office, mobile and home
	/// numbers, and the contact's own dial prefix. After OK the caller reads the values back; the
	/// dialog itself changes no contact.
	/// </summary>
	public class ContactPropFrm : Form
	{
		#region Private Members
		private Label		m_lblName;
		private Label		m_lblEmail;
		private Label		m_lblOffice;
		private Label		m_lblMobile;
		private Label		m_lblHome;
		private TextBox		m_tbName;
		private TextBox		m_tbEmail;
		private TextBox		m_tbOffice;
		private TextBox		m_tbMobile;
		private TextBox		m_tbHome;
		private CheckBox	m_ckPrivatePrefix;
		private TextBox		m_tbPrivatePrefix;
		private Button		m_btnOk;
		private Button		m_btnCancel;
		#endregion

		#region Constructors
		public ContactPropFrm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens filled with the values of oUserInfo.
		/// </summary>
		public ContactPropFrm(UserInfo oUserInfo)
		{
			InitializeComponent();

			m_tbName.Text = oUserInfo.Name;
			m_tbEmail.Text = oUserInfo.EmailAddress;
			m_tbOffice.Text = oUserInfo.OfficePhoneNumber;
			m_tbMobile.Text = oUserInfo.MobilePhoneNumber;
			m_tbHome.Text = oUserInfo.HomePhoneNumber;
			m_ckPrivatePrefix.Checked = oUserInfo.IsPrivatePrefix;
			m_tbPrivatePrefix.Text = oUserInfo.PrivatePrefix;
		}
		#endregion

		private void InitializeComponent()
		{
			this.m_lblName = new System.Windows.Forms.Label();
			this.m_lblEmail = new System.Windows.Forms.Label();
			this.m_lblOffice = new System.Windows.Forms.Label();
			this.m_lblMobile = new System.Windows.Forms.Label();
			this.m_lblHome = new System.Windows.Forms.Label();
			this.m_tbName = new System.Windows.Forms.TextBox();
			this.m_tbEmail = new System.Windows.Forms.TextBox();
			this.m_tbOffice = new System.Windows.Forms.TextBox();
			this.m_tbMobile = new System.Windows.Forms.TextBox();
			this.m_tbHome = new System.Windows.Forms.TextBox();
			this.m_ckPrivatePrefix = new System.Windows.Forms.CheckBox();
			this.m_tbPrivatePrefix = new System.Windows.Forms.TextBox();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_lblName
			// 
			this.m_lblName.Location = new System.Drawing.Point(12, 15);
			this.m_lblName.Name = "m_lblName";
			this.m_lblName.Size = new System.Drawing.Size(90, 20);
			this.m_lblName.Text = "Name";
			// 
			// m_tbName
			// 
			this.m_tbName.Location = new System.Drawing.Point(108, 12);
			this.m_tbName.Name = "m_tbName";
			this.m_tbName.Size = new System.Drawing.Size(220, 20);
			this.m_tbName.TabIndex = 0;
			// 
			// m_lblEmail
			// 
			this.m_lblEmail.Location = new System.Drawing.Point(12, 43);
			this.m_lblEmail.Name = "m_lblEmail";
			this.m_lblEmail.Size = new System.Drawing.Size(90, 20);
			this.m_lblEmail.Text = "E-mail";
			// 
			// m_tbEmail
			// 
			this.m_tbEmail.Location = new System.Drawing.Point(108, 40);
			this.m_tbEmail.Name = "m_tbEmail";
			this.m_tbEmail.Size = new System.Drawing.Size(220, 20);
			this.m_tbEmail.TabIndex = 1;
			// 
			// m_lblOffice
			// 
			this.m_lblOffice.Location = new System.Drawing.Point(12, 71);
			this.m_lblOffice.Name = "m_lblOffice";
			this.m_lblOffice.Size = new System.Drawing.Size(90, 20);
			this.m_lblOffice.Text = "Office";
			// 
			// m_tbOffice
			// 
			this.m_tbOffice.Location = new System.Drawing.Point(108, 68);
			this.m_tbOffice.Name = "m_tbOffice";
			this.m_tbOffice.Size = new System.Drawing.Size(220, 20);
			this.m_tbOffice.TabIndex = 2;
			// 
			// m_lblMobile
			// 
			this.m_lblMobile.Location = new System.Drawing.Point(12, 99);
			this.m_lblMobile.Name = "m_lblMobile";
			this.m_lblMobile.Size = new System.Drawing.Size(90, 20);
			this.m_lblMobile.Text = "Mobile";
			// 
			// m_tbMobile
			// 
			this.m_tbMobile.Location = new System.Drawing.Point(108, 96);
			this.m_tbMobile.Name = "m_tbMobile";
			this.m_tbMobile.Size = new System.Drawing.Size(220, 20);
			this.m_tbMobile.TabIndex = 3;
			// 
			// m_lblHome
			// 
			this.m_lblHome.Location = new System.Drawing.Point(12, 127);
			this.m_lblHome.Name = "m_lblHome";
			this.m_lblHome.Size = new System.Drawing.Size(90, 20);
			this.m_lblHome.Text = "Home";
			// 
			// m_tbHome
			// 
			this.m_tbHome.Location = new System.Drawing.Point(108, 124);
			this.m_tbHome.Name = "m_tbHome";
			this.m_tbHome.Size = new System.Drawing.Size(220, 20);
			this.m_tbHome.TabIndex = 4;
			// 
			// m_ckPrivatePrefix
			// 
			this.m_ckPrivatePrefix.Location = new System.Drawing.Point(12, 153);
			this.m_ckPrivatePrefix.Name = "m_ckPrivatePrefix";
			this.m_ckPrivatePrefix.Size = new System.Drawing.Size(94, 20);
			this.m_ckPrivatePrefix.TabIndex = 5;
			this.m_ckPrivatePrefix.Text = "Prefix";
			// 
			// m_tbPrivatePrefix
			// 
			this.m_tbPrivatePrefix.Location = new System.Drawing.Point(108, 152);
			this.m_tbPrivatePrefix.Name = "m_tbPrivatePrefix";
			this.m_tbPrivatePrefix.Size = new System.Drawing.Size(220, 20);
			this.m_tbPrivatePrefix.TabIndex = 6;
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Location = new System.Drawing.Point(172, 188);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(75, 23);
			this.m_btnOk.TabIndex = 7;
			this.m_btnOk.Text = "OK";
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(253, 188);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
			this.m_btnCancel.TabIndex = 8;
			this.m_btnCancel.Text = "Cancel";
			// 
			// ContactPropFrm
			// 
			this.AcceptButton = this.m_btnOk;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 223);
			this.Controls.Add(this.m_lblName);
			this.Controls.Add(this.m_tbName);
			this.Controls.Add(this.m_lblEmail);
			this.Controls.Add(this.m_tbEmail);
			this.Controls.Add(this.m_lblOffice);
			this.Controls.Add(this.m_tbOffice);
			this.Controls.Add(this.m_lblMobile);
			this.Controls.Add(this.m_tbMobile);
			this.Controls.Add(this.m_lblHome);
			this.Controls.Add(this.m_tbHome);
			this.Controls.Add(this.m_ckPrivatePrefix);
			this.Controls.Add(this.m_tbPrivatePrefix);
			this.Controls.Add(this.m_btnOk);
			this.Controls.Add(this.m_btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContactPropFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Contact";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Properties
		public string ContactName
		{
			get { return m_tbName.Text; }
		}

		public string EmailAddress
		{
			get { return m_tbEmail.Text; }
		}

		public string OfficePhoneNumber
		{
			get { return m_tbOffice.Text; }
		}

		public string MobilePhoneNumber
		{
			get { return m_tbMobile.Text; }
		}

		public string HomePhoneNumber
		{
			get { return m_tbHome.Text; }
		}

		public bool IsPrivatePrefix
		{
			get { return m_ckPrivatePrefix.Checked; }
		}

		public string PrivatePrefix
		{
			get { return m_tbPrivatePrefix.Text; }
		}
		#endregion
	}
}
