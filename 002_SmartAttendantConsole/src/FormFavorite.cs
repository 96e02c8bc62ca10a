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
			// m_lblPhoneNumber
			// 
			this.m_lblPhoneNumber.Location = new System.Drawing.Point(12, 43);
			this.m_lblPhoneNumber.Name = "m_lblPhoneNumber";
			this.m_lblPhoneNumber.Size = new System.Drawing.Size(90, 20);
			this.m_lblPhoneNumber.Text = "Phone number";
			// 
			// m_tbPhoneNumber
			// 
			this.m_tbPhoneNumber.Location = new System.Drawing.Point(108, 40);
			this.m_tbPhoneNumber.Name = "m_tbPhoneNumber";
			this.m_tbPhoneNumber.Size = new System.Drawing.Size(220, 20);
			this.m_tbPhoneNumber.TabIndex = 1;
			// 
			// m_lblDescription
			// 
			this.m_lblDescription.Location = new System.Drawing.Point(12, 71);
			this.m_lblDescription.Name = "m_lblDescription";
			this.m_lblDescription.Size = new System.Drawing.Size(90, 20);
			this.m_lblDescription.Text = "Description";
			// 
			// m_tbDescription
			// 
			this.m_tbDescription.Location = new System.Drawing.Point(108, 68);
			this.m_tbDescription.Name = "m_tbDescription";
			this.m_tbDescription.Size = new System.Drawing.Size(220, 20);
			this.m_tbDescription.TabIndex = 2;
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Location = new System.Drawing.Point(172, 104);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(75, 23);
			this.m_btnOk.TabIndex = 3;
			this.m_btnOk.Text = "OK";
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(253, 104);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
			this.m_btnCancel.TabIndex = 4;
			this.m_btnCancel.Text = "Cancel";
			// 
			// FormFavorite
			// 
			this.AcceptButton = this.m_btnOk;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 139);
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
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Favorite";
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
