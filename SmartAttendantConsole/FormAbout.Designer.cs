namespace SmartAttendantConsole
{
    partial class FormAbout
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.m_lbComHome = new System.Windows.Forms.LinkLabel();
            this.m_lbHome = new System.Windows.Forms.Label();
            this.m_lbCopyright = new System.Windows.Forms.Label();
            this.m_pbIcon = new System.Windows.Forms.PictureBox();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbVersion = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lbComHome
            // 
            this.m_lbComHome.AutoSize = true;
            this.m_lbComHome.Location = new System.Drawing.Point(147, 106);
            this.m_lbComHome.Name = "m_lbComHome";
            this.m_lbComHome.Size = new System.Drawing.Size(105, 15);
            this.m_lbComHome.TabIndex = 0;
            this.m_lbComHome.TabStop = true;
            this.m_lbComHome.Text = "www.vx.example";
            this.m_lbComHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lbHome_LinkClicked);
            // 
            // m_lbHome
            // 
            this.m_lbHome.AutoSize = true;
            this.m_lbHome.Location = new System.Drawing.Point(78, 106);
            this.m_lbHome.Name = "m_lbHome";
            this.m_lbHome.Size = new System.Drawing.Size(72, 15);
            this.m_lbHome.TabIndex = 1;
            this.m_lbHome.Text = "Homepage:";
            // 
            // m_lbCopyright
            // 
            this.m_lbCopyright.AutoSize = true;
            this.m_lbCopyright.Location = new System.Drawing.Point(53, 82);
            this.m_lbCopyright.Name = "m_lbCopyright";
            this.m_lbCopyright.Size = new System.Drawing.Size(263, 15);
            this.m_lbCopyright.TabIndex = 2;
            this.m_lbCopyright.Text = "Copyright ⓒ 2006 Example Technology Co., Ltd.";
            // 
            // m_pbIcon
            // 
            this.m_pbIcon.Location = new System.Drawing.Point(49, 20);
            this.m_pbIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pbIcon.Name = "m_pbIcon";
            this.m_pbIcon.Size = new System.Drawing.Size(54, 49);
            this.m_pbIcon.TabIndex = 3;
            this.m_pbIcon.TabStop = false;
            // 
            // m_lbName
            // 
            this.m_lbName.AutoSize = true;
            this.m_lbName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lbName.Location = new System.Drawing.Point(109, 27);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(184, 18);
            this.m_lbName.TabIndex = 4;
            this.m_lbName.Text = "Smart Attendant Console";
            // 
            // m_lbVersion
            // 
            this.m_lbVersion.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lbVersion.Location = new System.Drawing.Point(109, 45);
            this.m_lbVersion.Name = "m_lbVersion";
            this.m_lbVersion.Size = new System.Drawing.Size(184, 17);
            this.m_lbVersion.TabIndex = 5;
            this.m_lbVersion.Text = "1.0.0.0";
            this.m_lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new System.Drawing.Point(147, 138);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 6;
            this.m_btnOK.Text = "Ok";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(369, 173);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_lbVersion);
            this.Controls.Add(this.m_lbName);
            this.Controls.Add(this.m_pbIcon);
            this.Controls.Add(this.m_lbCopyright);
            this.Controls.Add(this.m_lbHome);
            this.Controls.Add(this.m_lbComHome);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormAbout";
            this.Text = " Smart Attendant Console";
            ((System.ComponentModel.ISupportInitialize)(this.m_pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel m_lbComHome;
        private System.Windows.Forms.Label m_lbHome;
        private System.Windows.Forms.Label m_lbCopyright;
        private System.Windows.Forms.PictureBox m_pbIcon;
        private System.Windows.Forms.Label m_lbName;
        private System.Windows.Forms.Label m_lbVersion;
        private System.Windows.Forms.Button m_btnOK;
    }
}
