using System;
using System.Drawing;
using System.Windows.Forms;

using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Dialog to add a favourite or to change one: name, phone number and description. After OK
	/// the caller reads the three values back; the dialog itself changes no item.
	/// </summary>
	public class FormFavorite : Form
	{
		#region Private Members
		private Label		m_lblName;
		private Label		m_lblPhoneNumber;
		private Label		m_lblDescription;
		private TextBox		m_tbName;
		private TextBox		m_tbPhoneNumber;
		private TextBox		m_tbDescription;
		private Button		m_btnOk;
		private Button		m_btnCancel;
		#endregion

		#region Constructors
		public FormFavorite()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens filled with the values of oFavoriteItem.
		/// </summary>
		public FormFavorite(FavoriteItem oFavoriteItem)
		{
			InitializeComponent();

			m_tbName.Text = oFavoriteItem.Name;
			m_tbPhoneNumber.Text = oFavoriteItem.Address;
			m_tbDescription.Text = oFavoriteItem.Description;
		}
		#endregion

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFavorite));
			this.m_lblName = new System.Windows.Forms.Label();
			this.m_lblPhoneNumber = new System.Windows.Forms.Label();
			this.m_lblDescription = new System.Windows.Forms.Label();
			this.m_tbName = new System.Windows.Forms.TextBox();
			this.m_tbPhoneNumber = new System.Windows.Forms.TextBox();
			this.m_tbDescription = new System.Windows.Forms.TextBox();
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
			// m_lblPhoneNumber
			// 
			resources.ApplyResources(this.m_lblPhoneNumber, "m_lblPhoneNumber");
			this.m_lblPhoneNumber.Name = "m_lblPhoneNumber";
			// 
			// m_tbPhoneNumber
			// 
			resources.ApplyResources(this.m_tbPhoneNumber, "m_tbPhoneNumber");
			this.m_tbPhoneNumber.Name = "m_tbPhoneNumber";
			// 
			// m_lblDescription
			// 
			resources.ApplyResources(this.m_lblDescription, "m_lblDescription");
			this.m_lblDescription.Name = "m_lblDescription";
			// 
			// m_tbDescription
			// 
			resources.ApplyResources(this.m_tbDescription, "m_tbDescription");
			this.m_tbDescription.Name = "m_tbDescription";
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.Name = "m_btnOk";
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.Name = "m_btnCancel";
			// 
			// FormFavorite
			// 
			this.AcceptButton = this.m_btnOk;
			this.CancelButton = this.m_btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_lblName);
			this.Controls.Add(this.m_tbName);
			this.Controls.Add(this.m_lblPhoneNumber);
			this.Controls.Add(this.m_tbPhoneNumber);
			this.Controls.Add(this.m_lblDescription);
			this.Controls.Add(this.m_tbDescription);
			this.Controls.Add(this.m_btnOk);
			this.Controls.Add(this.m_btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFavorite";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Properties
		public string FavoriteName
		{
			get { return m_tbName.Text; }
		}

		public string PhoneNumber
		{
			get { return m_tbPhoneNumber.Text; }
		}

		public string Description
		{
			get { return m_tbDescription.Text; }
		}
		#endregion
	}
}
