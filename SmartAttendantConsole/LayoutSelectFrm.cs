/*
 * A borderless WinForms window for choosing a conference layout for a terminal's call, shown
 * through an ImageListPopup. On Load it starts a timer. The first tick stops the timer, turns the
 * current layout string into an image index to preselect, sets up the popup with the layout image
 * list and shows it at the form's client origin. When the user clicks an item, the index is turned
 * back into a layout name, the terminal and its selected address are looked up, and a
 * change-layout request is sent for that address's selected call. The two mapping methods and the
 * image order in m_ImgLayout must stay aligned index for index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartAttendantConsole.CallData;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole
{
	public class LayoutSelectFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in the constructor but shown only from the timer tick; its ItemClick event
		/// drives the rest of the flow.
		/// </summary>
		private ImageListPopup m_oImageListLayoutPopup; 
		/// <summary>
		/// Copied to the popup's Tag in the tick handler; the layout request takes its call from
		/// the address data instead.
		/// </summary>
		private int m_nCallId = 0;
		private int m_nTerminal = 0;
		/// <summary>
		/// Current layout name, used only to preselect the matching popup item.
		/// </summary>
		private string m_sLayout = string.Empty;

		private System.Windows.Forms.ImageList m_ImgLayout;
		/// <summary>
		/// Delays showing the popup until after Load has run; its interval is left at the designer
		/// default.
		/// </summary>
		private System.Windows.Forms.Timer m_oTimerLayout;
		private System.Windows.Forms.ImageList m_ImgLayout_Org;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent runs first so the timer and image lists exist before any handler can
		/// fire.
		/// </summary>
		public LayoutSelectFrm(int nTerminalId, string sLayout, int callId)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			this.m_sLayout = sLayout;
			this.m_nCallId = callId;
			m_nTerminal = nTerminalId;
			this.m_oImageListLayoutPopup = new ImageListPopup();
			this.m_oImageListLayoutPopup.BackgroundSelectedColor = Color.Lavender;
			this.m_oImageListLayoutPopup.BackgroundOverColor = Color.BurlyWood;
			this.m_oImageListLayoutPopup.HLinesColor = Color.FromArgb(182, 189, 210);
			this.m_oImageListLayoutPopup.VLinesColor = Color.FromArgb(182, 189, 210);
			this.m_oImageListLayoutPopup.BorderColor = Color.FromArgb(0, 0, 0);
			this.m_oImageListLayoutPopup.EnableDragDrop = true;
			// Handlers are wired before the popup is shown, so no click can be missed.
			this.m_oImageListLayoutPopup.ItemClick += new ImageListPopupEventHandler(this.OnLayoutItemClicked) ;
		} // end - LayoutSelectFrm

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The timer and both image lists were created with the components container, so
			// disposing it releases them too.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		} // end - Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutSelectFrm));
			this.m_ImgLayout = new System.Windows.Forms.ImageList(this.components);
			this.m_oTimerLayout = new System.Windows.Forms.Timer(this.components);
			this.m_ImgLayout_Org = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_ImgLayout
			// 
			this.m_ImgLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayout.ImageStream")));
			this.m_ImgLayout.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ImgLayout.Images.SetKeyName(0, "");
			this.m_ImgLayout.Images.SetKeyName(1, "");
			this.m_ImgLayout.Images.SetKeyName(2, "");
			this.m_ImgLayout.Images.SetKeyName(3, "");
			this.m_ImgLayout.Images.SetKeyName(4, "");
			this.m_ImgLayout.Images.SetKeyName(5, "");
			this.m_ImgLayout.Images.SetKeyName(6, "");
			this.m_ImgLayout.Images.SetKeyName(7, "");
			this.m_ImgLayout.Images.SetKeyName(8, "");
			this.m_ImgLayout.Images.SetKeyName(9, "");
			this.m_ImgLayout.Images.SetKeyName(10, "");
			this.m_ImgLayout.Images.SetKeyName(11, "");
			this.m_ImgLayout.Images.SetKeyName(12, "");
			this.m_ImgLayout.Images.SetKeyName(13, "");
			this.m_ImgLayout.Images.SetKeyName(14, "");
			this.m_ImgLayout.Images.SetKeyName(15, "");
			this.m_ImgLayout.Images.SetKeyName(16, "");
			this.m_ImgLayout.Images.SetKeyName(17, "");
			this.m_ImgLayout.Images.SetKeyName(18, "");
			this.m_ImgLayout.Images.SetKeyName(19, "");
			this.m_ImgLayout.Images.SetKeyName(20, "");
			
			// 
			// m_oTimerLayout
			// 
			this.m_oTimerLayout.Tick += new System.EventHandler(this.m_oTimerLayout_Tick);
			// 
			// m_ImgLayout_Org
			// 
			this.m_ImgLayout_Org.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayout_Org.ImageStream")));
			this.m_ImgLayout_Org.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ImgLayout_Org.Images.SetKeyName(0, "");
			this.m_ImgLayout_Org.Images.SetKeyName(1, "");
			this.m_ImgLayout_Org.Images.SetKeyName(2, "");
			this.m_ImgLayout_Org.Images.SetKeyName(3, "");
			this.m_ImgLayout_Org.Images.SetKeyName(4, "");
			this.m_ImgLayout_Org.Images.SetKeyName(5, "");
			this.m_ImgLayout_Org.Images.SetKeyName(6, "");
			this.m_ImgLayout_Org.Images.SetKeyName(7, "");
			this.m_ImgLayout_Org.Images.SetKeyName(8, "");
			this.m_ImgLayout_Org.Images.SetKeyName(9, "");
			this.m_ImgLayout_Org.Images.SetKeyName(10, "");
			this.m_ImgLayout_Org.Images.SetKeyName(11, "");
			this.m_ImgLayout_Org.Images.SetKeyName(12, "");
			this.m_ImgLayout_Org.Images.SetKeyName(13, "");
			this.m_ImgLayout_Org.Images.SetKeyName(14, "");
			this.m_ImgLayout_Org.Images.SetKeyName(15, "");
			this.m_ImgLayout_Org.Images.SetKeyName(16, "");
			this.m_ImgLayout_Org.Images.SetKeyName(17, "");
			this.m_ImgLayout_Org.Images.SetKeyName(18, "");
			this.m_ImgLayout_Org.Images.SetKeyName(19, "");
			this.m_ImgLayout_Org.Images.SetKeyName(20, "");
			this.m_ImgLayout_Org.Images.SetKeyName(21, "");
			this.m_ImgLayout_Org.Images.SetKeyName(22, "");
			this.m_ImgLayout_Org.Images.SetKeyName(23, "");
			this.m_ImgLayout_Org.Images.SetKeyName(24, "");
			this.m_ImgLayout_Org.Images.SetKeyName(25, "");
			this.m_ImgLayout_Org.Images.SetKeyName(26, "");
			this.m_ImgLayout_Org.Images.SetKeyName(27, "");
			// 
			// LayoutSelectFrm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(191, 449);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LayoutSelectFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Select Conference Layout";
			this.Deactivate += new System.EventHandler(this.LayoutSelectFrm_Deactivate);
			this.Load += new System.EventHandler(this.LayoutSelectFrm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LayoutSelectFrm_MouseUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LayoutSelectFrm_MouseDown);
			this.ResumeLayout(false);

		} // end - InitializeComponent
		#endregion

		private void LayoutSelectFrm_Load(object sender, System.EventArgs e)
		{
            // The popup is not shown here; the first Tick shows it after the form has finished
            // loading.
            m_oTimerLayout.Enabled = true;
        } // end - LayoutSelectFrm_Load

		private void LayoutSelectFrm_Deactivate(object sender, System.EventArgs e)
		{
			// Losing focus only hides the form; it is closed by the click handler paths.
			this.Hide();
		} // end - LayoutSelectFrm_Deactivate

		private void m_oTimerLayout_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so the popup is set up and shown only once per load.
			this.m_oTimerLayout.Enabled = false;

			// 선택된 Layout을 찾아서 SelectedItemindex로 설정
			m_oImageListLayoutPopup.SelectedItemIndex = this.GetConferenceLayoutIndex(this.m_sLayout);
			// debug
			Logger.Debug("UI", "==== 선택된 Layout [" + m_sLayout + " Image Item[" + m_oImageListLayoutPopup.SelectedItemIndex + "]");

			// With 3 and 7 the grid holds 3 × 7 = 21 cells, the same as the 21 keyed images in
			// m_ImgLayout (0 to 20) and the 21 names in the mapping methods.
			const int c_nRowItemHeight = 32;		// Image item의 세로 길이
			const int c_nRowCount = 7;			// 출력될 화면 중 Image Item 갯수
			const int c_nColItemWidth = 32;			// Image item의 가로 길이
			const int c_nLayoutImageCount = 3;		// Layout 종류의 갯수

			// 각 layout items size
			m_oImageListLayoutPopup.Init(this.m_ImgLayout, c_nColItemWidth, c_nRowItemHeight, c_nLayoutImageCount, c_nRowCount);

			// Carries the call id with the popup so receivers of its events can read it.
			m_oImageListLayoutPopup.Tag = this.m_nCallId ;

			// Show it at the top-left corner of the form's client area
			Point oScreenLoc = PointToScreen(new Point(ClientRectangle.X, ClientRectangle.Y));
			
			m_oImageListLayoutPopup.Show(oScreenLoc.X, oScreenLoc.Y);
		} // end - m_oTimerLayout_Tick

		private void LayoutSelectFrm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		} // end - LayoutSelectFrm_MouseUp

		private void LayoutSelectFrm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		} // end - LayoutSelectFrm_MouseDown

		/// <summary>
		/// Layout 문자열에 해당하는 Index를 반환한다.
		/// </summary>
		/// <param name="sLayout"></param>
		/// <returns></returns>
		private int GetConferenceLayoutIndex(string sLayout)
		{
			// Stays -1 for null, empty or unknown names; == is an exact, case-sensitive match, so
			// "A4_B" gives 7 but "a4_b" gives -1.
			int nIndex = -1;
			if (sLayout == "A2_A")
			{
				nIndex = 0;				
			} // end - A2_A
			else if (sLayout == "A2_B")
			{
				nIndex = 1;				
			} // end - A2_B
			else if (sLayout == "A2_C")
			{
				nIndex = 2;				
			} // end - A2_C
			else if (sLayout == "A3_A")
			{
				nIndex = 3;								
			} // end - A3_A
			else if (sLayout == "A3_B")
			{
				nIndex = 4;				
			} // end - A3_B
			else if (sLayout == "A3_C")
			{
				nIndex = 5;				
			} // end - A3_C
			else if (sLayout == "A4_A")
			{
				nIndex = 6;				
			} // end - A4_A
			else if (sLayout == "A4_B")
			{
				nIndex = 7;				
			} // end - A4_B
			else if (sLayout == "A5_A")
			{
				nIndex = 8;				
			} // end - A5_A
			else if (sLayout == "A5_B")
			{
				nIndex = 9;
			} // end - A5_B
			else if (sLayout == "A6_A")
			{
				nIndex = 10;				
			} // end - A6_A
			else if (sLayout == "A6_B")
			{
				nIndex = 11;				
			} // end - A6_B
			else if (sLayout == "A7_A")
			{
				nIndex = 12;				
			} // end - A7_A
			else if (sLayout == "A8_A")
			{
				nIndex = 13;				
			} // end - A8_A
			else if (sLayout == "A8_B")
			{
				nIndex = 14;				
			} // end - A8_B
			else if (sLayout == "A9_A")
			{
				nIndex = 15;				
			} // end - A9_A
			else if (sLayout == "A9_B")
			{
				nIndex = 16;				
			} // end - A9_B
			else if (sLayout == "A12_A")
			{
				nIndex = 17;				
			} // end - A12_A
			else if (sLayout == "S4")
			{
				nIndex = 18;				
			} // end - S4
            else if (sLayout == "S9")
			{
				nIndex = 19;				
			} //end - S9
            else if (sLayout == "S16")
			{
				nIndex = 20;				
			} // end - S16

			return nIndex;
		} // end - GetConferenceLayoutIndex

		/// <summary>
		/// Layout Index에 해당하는 문자열을 반환한다.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		private string GetConferenceLayoutName(int nIndex)
		{
			// Inverse of GetConferenceLayoutIndex; any index outside 0 to 20 (for example -1 or
			// 21) returns an empty string.
			string sLayout = string.Empty;

			if (nIndex == 0)
				sLayout = "A2_A";
			else if (nIndex == 1)
				sLayout = "A2_B";
			else if (nIndex == 2)
				sLayout = "A2_C";
			else if (nIndex == 3)
				sLayout = "A3_A";
			else if (nIndex == 4)
				sLayout = "A3_B";
			else if (nIndex == 5)
				sLayout = "A3_C";
			else if (nIndex == 6)
				sLayout = "A4_A";
			else if (nIndex == 7)
				sLayout = "A4_B";
			else if (nIndex == 8)
				sLayout = "A5_A";
			else if (nIndex == 9)
				sLayout = "A5_B";
			else if (nIndex == 10)
				sLayout = "A6_A";
			else if (nIndex == 11)
				sLayout = "A6_B";
			else if (nIndex == 12)
				sLayout = "A7_A";
			else if (nIndex == 13)
				sLayout = "A8_A";
			else if (nIndex == 14)
				sLayout = "A8_B";
			else if (nIndex == 15)
				sLayout = "A9_A";
			else if (nIndex == 16)
				sLayout = "A9_B";
			else if (nIndex == 17)
				sLayout = "A12_A";
			else if (nIndex == 18)
				sLayout = "S4";
			else if (nIndex == 19)
				sLayout = "S9";
			else if (nIndex == 20)
				sLayout = "S16";

			return sLayout;
		} // end - GetConferenceLayoutName

		/// <summary>
		/// m_oImageListLayoutPopup의 ItemClick event에 연결되는 Event Handler
		/// </summary>
		private void OnLayoutItemClicked(object sender, ImageListPopupEventArgs e)
		{
			// 선택된 Layout이 없는 경우.
			if (e.SelectedItem == -1)
			{
				// Closes without sending anything.
				Logger.Info("UI", "==== 선택된 Layout이 없습니다.");
				this.Close();
				return;		// 별도의 액션이 없다. <-- OnLayoutItemClicked는 항상 Item이 클릭됐을 때 호출됨.
			} // end - Selected item == -1

			// Clicking the already-preselected layout closes the form without sending a request.
			if (e.SelectedItem == m_oImageListLayoutPopup.SelectedItemIndex)
			{
				Logger.Info("UI", "==== 기존에 선택된 Layout입니다.");
				this.Close();
				return;
			} // end - Selected item == m_oImageListLayoutPopup.SelectedItemIndex

			// e.SelectedItem이 유효하지 않을 때 방어.
			if (e.SelectedItem >= m_ImgLayout.Images.Count)
			{
				// With 21 images, index 21 or higher is rejected here before
				// GetConferenceLayoutName would return an empty string.
				Logger.Info("UI", "==== 빈 Layout입니다.");
				this.Close();
				return;
			} // end - Selected item >= m_ImgLayout.Images.Count;

			// The terminal is looked up again on each click rather than cached when the form is
			// built.
			Terminal oTerminalData = TerminalManager.getTerminalByTerminalId(this.m_nTerminal);
			if (oTerminalData == null)
			{
				Logger.Info("UI", "Terminal 정보 없음!");
				this.Close();
				return;
			} // end - oTerminalData == null

			// The address is the terminal's currently selected one; its selected call is the call
			// whose layout changes.
			Address oAddressData = oTerminalData.getAddressByAddress(oTerminalData._selectedAddress);
			if (oAddressData == null)
			{
				Logger.Info("UI", "Address [" + oTerminalData._selectedAddress + "] 정보 없음!");
				return;
			} // end - oAddressData == null

			// The request passes the terminal id twice, the second time cast with unchecked to
			// uint, so a negative id wraps instead of throwing; the mode is always the automatic
			// asymmetric one.
			string sLayout = GetConferenceLayoutName(e.SelectedItem);
			Logger.Info("UI", "==== 선택된 Layout[" + sLayout + "]");

			// SEND [SELDALIO-REQUEST] - CHANGE CONFERENCE LAYOUT
			SSCPCMProvider.SeldalioReqChangeConferenceLayout(this.m_nTerminal, LayoutMode.LayoutMode_Auto_Asymmetic, sLayout, oAddressData._selectedCall, unchecked((uint)m_nTerminal));
					
			// Close.
			this.Close();
		} // end - OnLayoutItemClicked

	} // end - LayoutSelectFrm
} // end - namespace SmartAttendantConsole
