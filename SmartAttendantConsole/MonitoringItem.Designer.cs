namespace SmartAttendantConsole
{
    partial class MonitoringItem
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용중인 모든 리소스를 정리합니다.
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringItem));
            this.m_pbStatus = new System.Windows.Forms.PictureBox();
            this.m_pbCallType = new System.Windows.Forms.PictureBox();
            this.m_pbPhoneType = new System.Windows.Forms.PictureBox();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbPhoneNumber = new System.Windows.Forms.Label();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_timerStatus = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbCallType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPhoneType)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pbStatus
            // 
            this.m_pbStatus.Location = new System.Drawing.Point(6, 5);
            this.m_pbStatus.Margin = new System.Windows.Forms.Padding(0);
            this.m_pbStatus.Name = "m_pbStatus";
            this.m_pbStatus.Size = new System.Drawing.Size(26, 24);
            this.m_pbStatus.TabIndex = 0;
            this.m_pbStatus.TabStop = false;
            this.m_pbStatus.MouseLeave += new System.EventHandler(this.MonitoringItem_MouseLeave);
            this.m_pbStatus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseMove);
            this.m_pbStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseDown);
            this.m_pbStatus.MouseEnter += new System.EventHandler(this.MonitoringItem_MouseEnter);
            // 
            // m_pbCallType
            // 
            this.m_pbCallType.Location = new System.Drawing.Point(37, 5);
            this.m_pbCallType.Margin = new System.Windows.Forms.Padding(0);
            this.m_pbCallType.Name = "m_pbCallType";
            this.m_pbCallType.Size = new System.Drawing.Size(26, 24);
            this.m_pbCallType.TabIndex = 1;
            this.m_pbCallType.TabStop = false;
            this.m_pbCallType.MouseLeave += new System.EventHandler(this.MonitoringItem_MouseLeave);
            this.m_pbCallType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseMove);
            this.m_pbCallType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseDown);
            this.m_pbCallType.MouseEnter += new System.EventHandler(this.MonitoringItem_MouseEnter);
            // 
            // m_pbPhoneType
            // 
            this.m_pbPhoneType.Location = new System.Drawing.Point(67, 5);
            this.m_pbPhoneType.Margin = new System.Windows.Forms.Padding(0);
            this.m_pbPhoneType.Name = "m_pbPhoneType";
            this.m_pbPhoneType.Size = new System.Drawing.Size(26, 24);
            this.m_pbPhoneType.TabIndex = 2;
            this.m_pbPhoneType.TabStop = false;
            this.m_pbPhoneType.MouseLeave += new System.EventHandler(this.MonitoringItem_MouseLeave);
            this.m_pbPhoneType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseMove);
            this.m_pbPhoneType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseDown);
            this.m_pbPhoneType.MouseEnter += new System.EventHandler(this.MonitoringItem_MouseEnter);
            // 
            // m_lbName
            // 
            this.m_lbName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_lbName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_lbName.Location = new System.Drawing.Point(3, 35);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(95, 19);
            this.m_lbName.TabIndex = 3;
            this.m_lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbName.MouseLeave += new System.EventHandler(this.MonitoringItem_MouseLeave);
            this.m_lbName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseMove);
            this.m_lbName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseDown);
            this.m_lbName.MouseEnter += new System.EventHandler(this.MonitoringItem_MouseEnter);
            // 
            // m_lbPhoneNumber
            // 
            this.m_lbPhoneNumber.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_lbPhoneNumber.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_lbPhoneNumber.Location = new System.Drawing.Point(2, 54);
            this.m_lbPhoneNumber.Name = "m_lbPhoneNumber";
            this.m_lbPhoneNumber.Size = new System.Drawing.Size(95, 19);
            this.m_lbPhoneNumber.TabIndex = 4;
            this.m_lbPhoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbPhoneNumber.MouseLeave += new System.EventHandler(this.MonitoringItem_MouseLeave);
            this.m_lbPhoneNumber.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseMove);
            this.m_lbPhoneNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseDown);
            this.m_lbPhoneNumber.MouseEnter += new System.EventHandler(this.MonitoringItem_MouseEnter);
            // 
            // m_timerStatus
            // 
            this.m_timerStatus.Interval = 1000;
            this.m_timerStatus.Tick += new System.EventHandler(this.m_timerStatus_Tick);
            // 
            // MonitoringItem
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.m_lbPhoneNumber);
            this.Controls.Add(this.m_lbName);
            this.Controls.Add(this.m_pbPhoneType);
            this.Controls.Add(this.m_pbCallType);
            this.Controls.Add(this.m_pbStatus);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MonitoringItem";
            this.Size = new System.Drawing.Size(100, 76);
            this.MouseLeave += new System.EventHandler(this.MonitoringItem_MouseLeave);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MonitoringItem_DragOver);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseMove);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MonitoringItem_DragDrop);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseDown);
            this.MouseEnter += new System.EventHandler(this.MonitoringItem_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbCallType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPhoneType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox m_pbStatus;
        private System.Windows.Forms.PictureBox m_pbCallType;
        private System.Windows.Forms.PictureBox m_pbPhoneType;
        private System.Windows.Forms.Label m_lbName;
        private System.Windows.Forms.Label m_lbPhoneNumber;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.Timer m_timerStatus;
    }
}
