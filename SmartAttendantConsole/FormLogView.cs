/*
 * Shows a log window that appends timestamped lines to a rich text box from any thread, and its
 * checkboxes turn Logger switches on and off. When the user closes the window it only hides. It
 * closes for real only after WndProc has seen WM_QUERYENDSESSION, because WndProc sets
 * endSessionPending and OnClosing reads and then clears it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartAttendantConsole
{
	public class FormLogView : System.Windows.Forms.Form
	{
		private const int WM_QUERYENDSESSION = 0x0011;
		/// <summary>
		/// Set only by WndProc on a session-end query. OnClosing lets the close proceed only while
		/// this is true.
		/// </summary>
		private bool endSessionPending = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox	m_rtbLog;
		private System.Windows.Forms.GroupBox		m_gbControl;
		private System.Windows.Forms.CheckBox		m_ckbLogging;
		private System.Windows.Forms.GroupBox		groupBox6;
		private System.Windows.Forms.CheckBox		m_ckbUIDebug;
		private System.Windows.Forms.CheckBox		m_ckbUIInfo;

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_QUERYENDSESSION)
			{
				endSessionPending = true;
			}
			base.WndProc(ref m);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if(endSessionPending)
				e.Cancel = false;
			else
			{			
				// Cancelling and hiding keeps the form and its log text alive, so later
				// AddLogToViewer calls still have a target.
				e.Cancel = true;
				this.Hide();
			}

			// Cleared after each close attempt. If the session end is called off, a later user
			// close goes back to hiding.
			endSessionPending = false;

			base.OnClosing(e);
		}


		public FormLogView()
		{
			InitializeComponent();
		}

		public delegate void m_evtAddLogToViewer(string sLog);
		public void AddLogToViewer(string sLog)
		{
			if ( this.InvokeRequired == true )
			{
				// BeginInvoke queues this same method on the UI thread without blocking the
				// caller. There InvokeRequired is false, so the else branch runs.
				this.BeginInvoke(new m_evtAddLogToViewer(AddLogToViewer), new object[] { sLog });
			}
			else
			{
				// Once the text reaches 1,500,000,000 characters, the whole log is wiped, not
				// trimmed.
				if ( m_rtbLog.Text.Length >= 1500000000)
				{
					m_rtbLog.Clear();
				}

				// Each entry is the local time, a space, the message and CRLF.
				m_rtbLog.AppendText(DateTime.Now.ToString() + " " + sLog + "\r\n");
			}
		}

		private void m_ckbUIDebug_CheckedChanged(object sender, System.EventArgs e)
		{
			Logger.EnableDebug(m_ckbUIDebug.Checked);
		}

		private void m_ckbUIInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			Logger.EnableInfo(m_ckbUIInfo.Checked);
		}

		private void m_ckbLogging_CheckedChanged(object sender, System.EventArgs e)
		{
			Logger.EnableLogWrite(m_ckbLogging.Checked);
		}

		#region Windows Form Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogView));
			this.m_rtbLog = new System.Windows.Forms.RichTextBox();
			this.m_gbControl = new System.Windows.Forms.GroupBox();
			this.m_ckbLogging = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.m_ckbUIDebug = new System.Windows.Forms.CheckBox();
			this.m_ckbUIInfo = new System.Windows.Forms.CheckBox();
			this.m_gbControl.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_rtbLog
			// 
			this.m_rtbLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_rtbLog.BackColor = System.Drawing.SystemColors.WindowText;
			this.m_rtbLog.ForeColor = System.Drawing.SystemColors.InactiveBorder;
			this.m_rtbLog.Location = new System.Drawing.Point(0, 0);
			this.m_rtbLog.Name = "m_rtbLog";
			this.m_rtbLog.Size = new System.Drawing.Size(966, 644);
			this.m_rtbLog.TabIndex = 0;
			this.m_rtbLog.Text = "";
			// 
			// m_gbControl
			// 
			this.m_gbControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_gbControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.m_ckbLogging,
																					  this.groupBox6});
			this.m_gbControl.ForeColor = System.Drawing.SystemColors.Highlight;
			this.m_gbControl.Location = new System.Drawing.Point(0, 646);
			this.m_gbControl.Name = "m_gbControl";
			this.m_gbControl.Size = new System.Drawing.Size(962, 96);
			this.m_gbControl.TabIndex = 3;
			this.m_gbControl.TabStop = false;
			this.m_gbControl.Text = " Event Logging ";
			// 
			// m_ckbLogging
			// 
			this.m_ckbLogging.AutoSize = true;
			this.m_ckbLogging.Location = new System.Drawing.Point(12, 40);
			this.m_ckbLogging.Name = "m_ckbLogging";
			this.m_ckbLogging.Size = new System.Drawing.Size(51, 16);
			this.m_ckbLogging.TabIndex = 17;
			this.m_ckbLogging.Text = "Write";
			this.m_ckbLogging.UseVisualStyleBackColor = true;
			this.m_ckbLogging.CheckedChanged += new System.EventHandler(this.m_ckbLogging_CheckedChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.BackColor = System.Drawing.Color.Transparent;
			this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.m_ckbUIDebug,
																					this.m_ckbUIInfo});
			this.groupBox6.Location = new System.Drawing.Point(78, 20);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(205, 68);
			this.groupBox6.TabIndex = 16;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = " UI ";
			// 
			// m_ckbUIDebug
			// 
			this.m_ckbUIDebug.AutoSize = true;
			this.m_ckbUIDebug.Location = new System.Drawing.Point(13, 20);
			this.m_ckbUIDebug.Name = "m_ckbUIDebug";
			this.m_ckbUIDebug.Size = new System.Drawing.Size(60, 16);
			this.m_ckbUIDebug.TabIndex = 2;
			this.m_ckbUIDebug.Text = "Debug";
			this.m_ckbUIDebug.UseVisualStyleBackColor = true;
			this.m_ckbUIDebug.CheckedChanged += new System.EventHandler(this.m_ckbUIDebug_CheckedChanged);
			// 
			// m_ckbUIInfo
			// 
			this.m_ckbUIInfo.AutoSize = true;
			this.m_ckbUIInfo.Location = new System.Drawing.Point(79, 20);
			this.m_ckbUIInfo.Name = "m_ckbUIInfo";
			this.m_ckbUIInfo.Size = new System.Drawing.Size(44, 16);
			this.m_ckbUIInfo.TabIndex = 5;
			this.m_ckbUIInfo.Text = "Info";
			this.m_ckbUIInfo.UseVisualStyleBackColor = true;
			this.m_ckbUIInfo.CheckedChanged += new System.EventHandler(this.m_ckbUIInfo_CheckedChanged);
			// 
			// FormLogView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(966, 746);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_gbControl,
																		  this.m_rtbLog});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormLogView";
			this.Text = "FormLogView";
			this.m_gbControl.ResumeLayout(false);
			this.m_gbControl.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
