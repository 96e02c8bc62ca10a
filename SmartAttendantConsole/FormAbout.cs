/*
 * Shows an about dialog: the constructor fills in the running product version and makes the
 * homepage label a link, whose click handler opens the link's data through the shell.
 */
using System;
using System.Windows.Forms;

namespace SmartAttendantConsole
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();

            Version m_version = new Version(Application.ProductVersion);
            m_lbVersion.Text = String.Format("{0}.{1}.{2}.{3}", m_version.Major, m_version.Minor, m_version.Build, m_version.Revision);

            // The link spans the label's first 14 characters and carries the address that the
            // click handler reads as LinkData.
            m_lbComHome.Links.Add(0, 14, "www.vx.example");
        }

        private void m_lbHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strLinkTo = e.Link.LinkData as string;
            if (null != strLinkTo && strLinkTo.StartsWith("www"))
            {
                System.Diagnostics.Process.Start(strLinkTo);
            }
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
