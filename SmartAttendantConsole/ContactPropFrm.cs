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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactPropFrm));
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
			resources.ApplyResources(this.m_lblName, "m_lblName");
			this.m_lblName.Name = "m_lblName";
			// 
			// m_tbName
			// 
			resources.ApplyResources(this.m_tbName, "m_tbName");
			this.m_tbName.Name = "m_tbName";
			// 
			// m_lblEmail
			// 
			resources.ApplyResources(this.m_lblEmail, "m_lblEmail");
			this.m_lblEmail.Name = "m_lblEmail";
			// 
			// m_tbEmail
			// 
			resources.ApplyResources(this.m_tbEmail, "m_tbEmail");
			this.m_tbEmail.Name = "m_tbEmail";
			// 
			// m_lblOffice
			// 
			resources.ApplyResources(this.m_lblOffice, "m_lblOffice");
			this.m_lblOffice.Name = "m_lblOffice";
			// 
			// m_tbOffice
			// 
			resources.ApplyResources(this.m_tbOffice, "m_tbOffice");
			this.m_tbOffice.Name = "m_tbOffice";
			// 
			// m_lblMobile
			// 
			resources.ApplyResources(this.m_lblMobile, "m_lblMobile");
			this.m_lblMobile.Name = "m_lblMobile";
			// 
			// m_tbMobile
			// 
			resources.ApplyResources(this.m_tbMobile, "m_tbMobile");
			this.m_tbMobile.Name = "m_tbMobile";
			// 
			// m_lblHome
			// 
			resources.ApplyResources(this.m_lblHome, "m_lblHome");
			this.m_lblHome.Name = "m_lblHome";
			// 
			// m_tbHome
			// 
			resources.ApplyResources(this.m_tbHome, "m_tbHome");
			this.m_tbHome.Name = "m_tbHome";
			// 
			// m_ckPrivatePrefix
			// 
			resources.ApplyResources(this.m_ckPrivatePrefix, "m_ckPrivatePrefix");
			this.m_ckPrivatePrefix.Name = "m_ckPrivatePrefix";
			// 
			// m_tbPrivatePrefix
			// 
			resources.ApplyResources(this.m_tbPrivatePrefix, "m_tbPrivatePrefix");
			this.m_tbPrivatePrefix.Name = "m_tbPrivatePrefix";
			// 
			// m_btnOk
			// 
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Name = "m_btnOk";
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Name = "m_btnCancel";
			// 
			// ContactPropFrm
			// 
			this.AcceptButton = this.m_btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_btnCancel;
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
