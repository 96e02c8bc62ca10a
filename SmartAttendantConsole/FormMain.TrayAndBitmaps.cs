/*
 * Gives the main window its outline, handles the tray menu commands, and switches the skinned
 * button images. OnPaint rebuilds the form's Region on every paint from three rectangles and four
 * small corner curves. Each tray handler either restores the window, opens the configuration
 * dialog, forwards to the service-ready button, or closes the form, in some cases with a
 * DialogResult left on it. LoadBitmap fills the bitmap fields and has to run before InitBitmap,
 * ButtonDownBitmap and ButtonHoverBitmap, because those only pass the fields to
 * BitmapRegion.CreateControlRegion for the matching button.
 */
namespace SmartAttendantConsole
{
	public partial class FormMain : System.Windows.Forms.Form
	{
	     
	    /// <summary>
	    /// Recomputes the window outline from the current ClientSize on each paint, so the shape
	    /// follows every resize. A centre band and two inset strips leave a 4×4 notch at each
	    /// corner. A filled curve then goes into each notch, so the corners are bevelled instead of
	    /// square.
	    /// </summary>
	    protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
	    {
	        // Category string passed to Logger.Info for the size trace below.
	        string strFunction = "UI";
	            
	        // Logs the client size as "width:height", for example "800:600", once per paint.
	        Logger.Info( strFunction, ClientSize.Width + ":" + ClientSize.Height );
	            
	        // Full-width band that leaves 4 px off the top and bottom. For an 800×600 client this
	        // is x 0–800, y 4–596.
	        System.Drawing.Rectangle rectCenter = new System.Drawing.Rectangle(0, 4, ClientSize.Width, ClientSize.Height - 8);
	        // Top strip inset 4 px on each side and 4 px high (x 4–796, y 0–4 for 800 wide), so
	        // the top-left and top-right 4×4 squares stay outside the region.
	        System.Drawing.Rectangle rectTop = new System.Drawing.Rectangle(4, 0, ClientSize.Width - 8, 4);
	        // Bottom strip, also inset 4 px per side, starting at Height-4 (y 596 for a 600-high
	        // client), which leaves the two bottom corner squares out.
	        System.Drawing.Rectangle rectBottom = new System.Drawing.Rectangle(4, ClientSize.Height - 4, ClientSize.Width - 8, ClientSize.Height);
	            
	        // The union of the three rectangles is a cross shape whose four 4×4 corner notches are
	        // filled by the curves that follow.
	        System.Drawing.Region rgValue = new System.Drawing.Region( rectCenter );
	        rgValue.Union( rectTop );
	        rgValue.Union( rectBottom );
	            
	        System.Drawing.Drawing2D.GraphicsPath tlValue = new System.Drawing.Drawing2D.GraphicsPath();
	        // With offset 0 and 5 segments, AddCurve uses only the first six points. The curve
	        // runs along the diagonal from (0,4) to (4,0) and then down to (4,4), with tension 0.9
	        // bending it. CloseFigure joins it back to (0,4), so the filled part is the half of
	        // the notch nearest the window interior.
	        tlValue.AddCurve( new System.Drawing.Point[]{ new System.Drawing.Point(0, 4), new System.Drawing.Point(1, 3), new System.Drawing.Point(2, 2), new System.Drawing.Point(3, 1), new System.Drawing.Point(4, 0), new System.Drawing.Point(4, 4), new System.Drawing.Point(0, 4) }, 0, 5, 0.9f );
	        tlValue.CloseFigure();
	        // Adding the curve's area to the region fills the top-left notch with the bevel
	        // instead of leaving it empty.
	        rgValue.Union( tlValue );
	            
	        System.Drawing.Drawing2D.GraphicsPath trValue = new System.Drawing.Drawing2D.GraphicsPath();
	        // Mirror of the top-left curve: from (W-4,0) down the diagonal to (W,4), then back to
	        // (W-4,4). For W = 800 it spans x 796–800.
	        trValue.AddCurve( new System.Drawing.Point[]{ new System.Drawing.Point(ClientSize.Width - 4, 0), new System.Drawing.Point(ClientSize.Width - 3, 1), new System.Drawing.Point(ClientSize.Width - 2, 2), new System.Drawing.Point(ClientSize.Width - 1, 3), new System.Drawing.Point(ClientSize.Width, 4), new System.Drawing.Point(ClientSize.Width - 4, 4), new System.Drawing.Point(ClientSize.Width - 4, 0) }, 0, 5, 0.9f );
	        trValue.CloseFigure();
	        rgValue.Union( trValue );
	         
	        System.Drawing.Drawing2D.GraphicsPath blValue = new System.Drawing.Drawing2D.GraphicsPath();
	        // Bottom-left corner: from (0,H-4) down the diagonal to (4,H), then up to (4,H-4). For
	        // H = 600 that is y 596–600.
	        blValue.AddCurve( new System.Drawing.Point[]{ new System.Drawing.Point(0, ClientSize.Height - 4), new System.Drawing.Point(1, ClientSize.Height - 3), new System.Drawing.Point(2, ClientSize.Height - 2), new System.Drawing.Point(3, ClientSize.Height - 1), new System.Drawing.Point(4, ClientSize.Height), new System.Drawing.Point(4, ClientSize.Height - 4), new System.Drawing.Point(0, ClientSize.Height - 4) }, 0, 5, 0.9f );
	        blValue.CloseFigure();
	        rgValue.Union( blValue );
	         
	        System.Drawing.Drawing2D.GraphicsPath brValue = new System.Drawing.Drawing2D.GraphicsPath();
	        // Bottom-right corner: from (W-4,H) up the diagonal to (W,H-4), then to (W-4,H-4),
	        // closing the last notch.
	        brValue.AddCurve( new System.Drawing.Point[]{ new System.Drawing.Point(ClientSize.Width - 4, ClientSize.Height), new System.Drawing.Point(ClientSize.Width - 3, ClientSize.Height - 1), new System.Drawing.Point(ClientSize.Width - 2, ClientSize.Height - 2), new System.Drawing.Point(ClientSize.Width - 1, ClientSize.Height - 3), new System.Drawing.Point(ClientSize.Width, ClientSize.Height - 4), new System.Drawing.Point(ClientSize.Width - 4, ClientSize.Height - 4), new System.Drawing.Point(ClientSize.Width - 4, ClientSize.Height) }, 0, 5, 0.9f );
	        brValue.CloseFigure();
	        rgValue.Union( brValue );
	            
	        // Assigning Region clips the form to this shape. Anything outside it, including the
	        // outer half of each corner square, is neither drawn nor hit-tested.
	        this.Region = rgValue;
	    }
	        
	        
	    /// <summary>
	    /// Brings the window back from the tray or from minimized. It resets the window state, puts
	    /// the form back in the taskbar, makes it visible if hidden, and then activates it.
	    /// Activate runs last, once the form is shown and top-level.
	    /// </summary>
	    private void m_tsmiTrayOpen_Click(object sender, System.EventArgs e)
	    {
	        this.WindowState = System.Windows.Forms.FormWindowState.Normal;
	        this.ShowInTaskbar = true;
	        // Visible is only set when the form is hidden, so an already visible form does not get
	        // a second show.
	        if ( !this.Visible )
	        {
	            this.Visible = true;
	        }
	        this.TopLevel = true;
	        this.Activate();
	    }

	    /// <summary>
	    /// Opens the configuration dialog modally on the General tab, owned by this form and
	    /// sharing the same info manager object. Only a Yes result from the dialog closes the main
	    /// window, leaving Abort as its DialogResult.
	    /// </summary>
	    private void m_tsmiTrayConfig_Click(object sender, System.EventArgs e)
	    {
	        FormConfiguration formConfig = new FormConfiguration( m_oAttendantConsoleInfoManager );
	        formConfig.Owner = this;
	        formConfig.SelectTab( Data.ConfigTabTypes.General );
	        // ShowDialog blocks until the dialog closes, so the result check below sees the
	        // dialog's final DialogResult.
	        formConfig.ShowDialog();
	        // Any result other than Yes, such as Cancel or No, leaves the main form open and
	        // unchanged.
	        if ( System.Windows.Forms.DialogResult.Yes == formConfig.DialogResult )
	        {
	            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
	            this.Close();
	        }
	    }

	    /// <summary>
	    /// Logout closes the form with Retry. This keeps it apart from the Abort result set after
	    /// the configuration dialog returns Yes.
	    /// </summary>
	    private void m_tsmiTrayLogout_Click(object sender, System.EventArgs e)
	    {
	        this.DialogResult = System.Windows.Forms.DialogResult.Retry;
	        this.Close();
	    }
	        
	        

	    /// <summary>
	    /// Not Ready does not set a state itself. It raises a click on the service-ready button, so
	    /// that button's click handler decides the resulting state.
	    /// </summary>
	    private void m_tsmiTrayNotReady_Click(object sender, System.EventArgs e)
	    {
	        m_btnServiceReady.PerformClick();
	    }

	    /// <summary>
	    /// Raises the same click as the Not Ready item, so both menu entries have exactly the same
	    /// effect, which is decided by the service-ready button's handler.
	    /// </summary>
	    private void m_tsmiTsayReady_Click(object sender, System.EventArgs e)
	    {
	        m_btnServiceReady.PerformClick();
	    }
	        
	        
	    /// <summary>
	    /// Closes the form without setting DialogResult here, unlike the logout and configuration
	    /// paths.
	    /// </summary>
	    private void m_tsmiTrayExit_Click(object sender, System.EventArgs e)
	    {
	        this.Close();
	    } 
	        
	        
	    #region 按鈕圖型處理

	    /// <summary>
	    /// 建立所有按鈕影像
	    /// </summary>
	    private void LoadBitmap()
	    {
	        // Each image is a manifest resource found relative to this form's type. The file
	        // suffix matches the field: _N for normal, _O for hover or over, _D for down. A
	        // resource name that is not found makes the constructor throw, and loading stops at
	        // that line.
	        m_bmpServiceOn_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ServiceOn_N.bmp" );
	        m_bmpServiceOn_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ServiceOn_O.bmp" );
	        m_bmpServiceOn_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ServiceOn_D.bmp" );

	        // Separate Off set for the service button. The Down and Hover methods pick On or Off
	        // from IsAttendantServiceReady.
	        m_bmpServiceOff_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ServiceOff_N.bmp" );
	        m_bmpServiceOff_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ServiceOff_O.bmp" );
	        m_bmpServiceOff_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ServiceOff_D.bmp" );

	        m_bmpConfiguration_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Setting_N.bmp" );
	        m_bmpConfiguration_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Setting_O.bmp" );
	        m_bmpConfiguration_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Setting_D.bmp" );

	        m_bmpMonitoring_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Monitor_N.bmp" );
	        m_bmpMonitoring_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Monitor_O.bmp" );
	        m_bmpMonitoring_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Monitor_D.bmp" );

	        m_bmpPhoneBook_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Phonebook_N.bmp" );
	        m_bmpPhoneBook_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Phonebook_O.bmp" );
	        m_bmpPhoneBook_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Phonebook_D.bmp" );

	        m_bmpShowFavorite_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Favorite_N.bmp" );
	        m_bmpShowFavorite_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Favorite_O.bmp" );
	        m_bmpShowFavorite_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Favorite_D.bmp" );

	        m_bmpShowPark_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ParkGroup_N.bmp" );
	        m_bmpShowPark_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ParkGroup_O.bmp" );
	        m_bmpShowPark_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.ParkGroup_D.bmp" );

	        m_bmpLayoutH_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.LayoutHorizontal_N.bmp" );
	        m_bmpLayoutH_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.LayoutHorizontal_O.bmp" );
	        m_bmpLayoutH_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.LayoutHorizontal_D.bmp" );

	        m_bmpLayoutV_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.LayoutVertical_N.bmp" );
	        m_bmpLayoutV_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.LayoutVertical_O.bmp" );
	        m_bmpLayoutV_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.LayoutVertical_D.bmp" );

	        m_bmpEmergency_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Alarm_N.bmp" );
	        m_bmpEmergency_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Alarm_O.bmp" );
	        m_bmpEmergency_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Alarm_D.bmp" );

	        m_bmpNight_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Night_N.bmp" );
	        m_bmpNight_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Night_O.bmp" );
	        m_bmpNight_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Night_D.bmp" );

	        m_bmpRefreshDirectory_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.AddressBook_N.bmp" );
	        m_bmpRefreshDirectory_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.AddressBook_O.bmp" );
	        m_bmpRefreshDirectory_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.AddressBook_D.bmp" );
	        // Only the refresh-directory button also loads a disabled image, from the _De
	        // resource.
	        m_bmpRefreshDirectory_disable = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.AddressBook_De.bmp" );

	        // Alternate refresh images. The Down and Hover methods use them instead of the plain
	        // set while the manager's isNeedIntraPublicUpdate is true.
	        m_bmpRefreshDirectoryNew_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.AddressBookNew_N.bmp" );
	        m_bmpRefreshDirectoryNew_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.AddressBookNew_O.bmp" );
	        m_bmpRefreshDirectoryNew_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.AddressBookNew_D.bmp" );

	        m_bmpClear_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Clear_N.bmp" );
	        m_bmpClear_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Clear_O.bmp" );
	        m_bmpClear_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Clear_D.bmp" );

	        m_bmpTransfer_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Transfer_N.bmp" );
	        m_bmpTransfer_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Transfer_O.bmp" );
	        m_bmpTransfer_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Transfer_D.bmp" );

	        m_bmpAnswer_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Answer_N.bmp" );
	        m_bmpAnswer_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Answer_O.bmp" );
	        m_bmpAnswer_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Answer_D.bmp" );

	        // The terminal, address and dial-list buttons all load the same Select_* resources,
	        // each as its own Bitmap instance.
	        m_bmpSelectTerminal_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_N.bmp" );
	        m_bmpSelectTerminal_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_O.bmp" );
	        m_bmpSelectTerminal_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_D.bmp" );

	        m_bmpSelectAddress_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_N.bmp" );
	        m_bmpSelectAddress_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_O.bmp" );
	        m_bmpSelectAddress_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_D.bmp" );

	        m_bmpDialList_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_N.bmp" );
	        m_bmpDialList_hover = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_O.bmp" );
	        m_bmpDialList_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Select_D.bmp" );

	        // The dial images come from m_oResources for the culture that GlobalizationManager
	        // returns, so they can differ by language. Each object is cast to Image and copied
	        // into a new Bitmap.
	        m_bmpDial_normal = new System.Drawing.Bitmap( (System.Drawing.Image)(m_oResources.GetObject("Dial_N", GlobalizationManager.GetCultureInfo()))) ;
	        m_bmpDial_hover = new System.Drawing.Bitmap( (System.Drawing.Image)(m_oResources.GetObject("Dial_O", GlobalizationManager.GetCultureInfo()))) ;
	        m_bmpDial_down = new System.Drawing.Bitmap( (System.Drawing.Image)(m_oResources.GetObject("Dial_D", GlobalizationManager.GetCultureInfo()))) ;

	        // The title-bar buttons name their hover image _over rather than _hover. The hover
	        // method uses those fields for close, maximize, normalize and minimize.
	        m_bmpClose_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Close_N.bmp" );
	        m_bmpClose_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Close_D.bmp" );
	        m_bmpClose_over = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Close_O.bmp" );

	        m_bmpMaximize_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Maximize_N.bmp" );
	        m_bmpMaximize_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Maximize_D.bmp" );
	        m_bmpMaximize_over = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Maximize_O.bmp" );

	        // The Normalize set has no button of its own. The Down and Hover methods show it on
	        // the maximize button while the window is not in the Normal state.
	        m_bmpNormalize_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Normalize_N.bmp" );
	        m_bmpNormalize_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Normalize_D.bmp" );
	        m_bmpNormalize_over = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Normalize_O.bmp" );

	        m_bmpMinimize_normal = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Minimize_N.bmp" );
	        m_bmpMinimize_down = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Minimize_D.bmp" );
	        m_bmpMinimize_over = new System.Drawing.Bitmap( this.GetType(), "Image.FormMain.Minimize_O.bmp" );
	    }


	    /// <summary>
	    /// 初始化所有按鈕影像
	    /// </summary>
	    private void InitBitmap()
	    {
	        // Gives each button its normal-state image, so LoadBitmap must already have run. The
	        // service button always starts with the Off image, whatever IsAttendantServiceReady
	        // says. The refresh button starts with the plain image, not the New one.
	        BitmapRegion.CreateControlRegion( m_btnServiceReady, m_bmpServiceOff_normal );
	        BitmapRegion.CreateControlRegion( m_btnConfiguration, m_bmpConfiguration_normal );
	        BitmapRegion.CreateControlRegion( m_btnMonitoring, m_bmpMonitoring_normal );
	        BitmapRegion.CreateControlRegion( m_btnPhoneBook, m_bmpPhoneBook_normal );
	        BitmapRegion.CreateControlRegion( m_btnLayoutHorizontal, m_bmpLayoutH_normal );
	        BitmapRegion.CreateControlRegion( m_btnLayoutVertical, m_bmpLayoutV_normal );
	        BitmapRegion.CreateControlRegion( m_btnEmergency, m_bmpEmergency_normal );
	        BitmapRegion.CreateControlRegion( m_btnNight, m_bmpNight_normal );
	        BitmapRegion.CreateControlRegion( m_btnShowFavorite, m_bmpShowFavorite_normal );
	        BitmapRegion.CreateControlRegion( m_btnShowPark, m_bmpShowPark_normal );
	        BitmapRegion.CreateControlRegion( m_btnRefreshDirectory, m_bmpRefreshDirectory_normal );
	        BitmapRegion.CreateControlRegion( m_btnSearchClear, m_bmpClear_normal );
	        BitmapRegion.CreateControlRegion( m_btnSearchTransfer, m_bmpTransfer_normal );
	        BitmapRegion.CreateControlRegion( m_btnAnswer, m_bmpAnswer_normal );
	        BitmapRegion.CreateControlRegion( m_btnSelectTerminanl, m_bmpSelectTerminal_normal );
	        BitmapRegion.CreateControlRegion( m_btnSelectAddress, m_bmpSelectAddress_normal );
	        BitmapRegion.CreateControlRegion( m_btnDialList, m_bmpDialList_normal );
	        BitmapRegion.CreateControlRegion( m_btnDial, m_bmpDial_normal );
	        // The maximize button starts with the maximize image, not the normalize one, even if
	        // the window is not in the Normal state at this point.
	        BitmapRegion.CreateControlRegion( m_btnClose, m_bmpClose_normal );
	        BitmapRegion.CreateControlRegion( m_btnMaximize, m_bmpMaximize_normal );
	        BitmapRegion.CreateControlRegion( m_btnMinimize, m_bmpMinimize_normal );
	    }


	    /// <summary>
	    /// 切換成按下影像
	    /// </summary>
	    private void ButtonDownBitmap( object sender )
	    {
	        // Compares the sender by reference against each known button in turn, and the first
	        // match sets its down image. A sender that matches no button changes nothing.
	        if (sender == m_btnServiceReady)
	        {
	            // The pressed image follows the current ready state from the manager, so a ready
	            // service shows the On down image and otherwise the Off one.
	            if ( m_oAttendantConsoleInfoManager.IsAttendantServiceReady )
	            {
	                BitmapRegion.CreateControlRegion( m_btnServiceReady, m_bmpServiceOn_down );
	            }
	            else
	            {
	                BitmapRegion.CreateControlRegion( m_btnServiceReady, m_bmpServiceOff_down );
	            }
	        }
	        else if (sender == m_btnConfiguration)
	        {
	            BitmapRegion.CreateControlRegion( m_btnConfiguration, m_bmpConfiguration_down );
	        }
	        else if (sender == m_btnMonitoring)
	        {
	            BitmapRegion.CreateControlRegion( m_btnMonitoring, m_bmpMonitoring_down );
	        }
	        else if (sender == m_btnPhoneBook)
	        {
	            BitmapRegion.CreateControlRegion( m_btnPhoneBook, m_bmpPhoneBook_down );
	        }
	        else if (sender == m_btnLayoutHorizontal)
	        {
	            BitmapRegion.CreateControlRegion( m_btnLayoutHorizontal, m_bmpLayoutH_down );
	        }
	        else if (sender == m_btnLayoutVertical)
	        {
	            BitmapRegion.CreateControlRegion( m_btnLayoutVertical, m_bmpLayoutV_down );
	        }
	        else if (sender == m_btnEmergency)
	        {
	            BitmapRegion.CreateControlRegion( m_btnEmergency, m_bmpEmergency_down );
	        }
	        else if (sender == m_btnNight)
	        {
	            BitmapRegion.CreateControlRegion( m_btnNight, m_bmpNight_down );
	        }
	        else if (sender == m_btnShowFavorite)
	        {
	            BitmapRegion.CreateControlRegion( m_btnShowFavorite, m_bmpShowFavorite_down );
	        }
	        else if (sender == m_btnShowPark)
	        {
	            BitmapRegion.CreateControlRegion( m_btnShowPark, m_bmpShowPark_down );
	        }
	        else if (sender == m_btnAnswer)
	        {
	            BitmapRegion.CreateControlRegion( m_btnAnswer, m_bmpAnswer_down );
	        }
	        else if (sender == m_btnSelectTerminanl)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSelectTerminanl, m_bmpSelectTerminal_down );
	        }
	        else if (sender == m_btnSelectAddress)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSelectAddress, m_bmpSelectAddress_down );
	        }
	        else if (sender == m_btnDialList)
	        {
	            BitmapRegion.CreateControlRegion( m_btnDialList, m_bmpDialList_down );
	        }
	        else if (sender == m_btnDial)
	        {
	            BitmapRegion.CreateControlRegion( m_btnDial, m_bmpDial_down );
	        }
	        else if (sender == m_btnRefreshDirectory)
	        {
	            // A disabled refresh button keeps whatever image it has, since neither down image
	            // is applied.
	            if ( m_btnRefreshDirectory.Enabled )
	            {
	                // While the manager reports that an update is needed, the pressed image comes
	                // from the New set, so the pending-update look stays while the button is held.
	                if ( m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate )
	                {
	                    BitmapRegion.CreateControlRegion( m_btnRefreshDirectory, m_bmpRefreshDirectoryNew_down );
	                }
	                else
	                {
	                    BitmapRegion.CreateControlRegion( m_btnRefreshDirectory, m_bmpRefreshDirectory_down );
	                }
	            }
	        }
	        else if (sender == m_btnSearchClear)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSearchClear, m_bmpClear_down );
	        }
	        else if (sender == m_btnSearchTransfer)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSearchTransfer, m_bmpTransfer_down );
	        }
	        else if (sender == m_btnClose)
	        {
	            BitmapRegion.CreateControlRegion( m_btnClose, m_bmpClose_down );
	        }
	        else if (sender == m_btnMaximize)
	        {
	            // Any state other than Normal, that is Maximized or Minimized, shows the normalize
	            // image on this button.
	            if (System.Windows.Forms.FormWindowState.Normal == this.WindowState)
	            {
	                BitmapRegion.CreateControlRegion( m_btnMaximize, m_bmpMaximize_down );
	            }
	            else
	            {
	                BitmapRegion.CreateControlRegion( m_btnMaximize, m_bmpNormalize_down );
	            }
	        }
	        else if (sender == m_btnMinimize)
	        {
	            BitmapRegion.CreateControlRegion( m_btnMinimize, m_bmpMinimize_down );
	        }
	    }


	    /// <summary>
	    /// 切換成提示影像
	    /// </summary>
	    private void ButtonHoverBitmap( object sender )
	    {
	        // Same dispatch order and conditions as ButtonDownBitmap, but it applies the hover
	        // images. Title-bar buttons use their _over fields, and senders that are not known
	        // buttons leave every image as it is.
	        if (sender == m_btnServiceReady)
	        {
	            // Hover follows the same ready-state check as the pressed image, so the service
	            // button never shows the wrong On/Off set on hover.
	            if ( m_oAttendantConsoleInfoManager.IsAttendantServiceReady )
	            {
	                BitmapRegion.CreateControlRegion( m_btnServiceReady, m_bmpServiceOn_hover );
	            }
	            else
	            {
	                BitmapRegion.CreateControlRegion( m_btnServiceReady, m_bmpServiceOff_hover );
	            }
	        }
	        else if (sender == m_btnConfiguration)
	        {
	            BitmapRegion.CreateControlRegion( m_btnConfiguration, m_bmpConfiguration_hover );
	        }
	        else if (sender == m_btnMonitoring)
	        {
	            BitmapRegion.CreateControlRegion( m_btnMonitoring, m_bmpMonitoring_hover );
	        }
	        else if (sender == m_btnPhoneBook)
	        {
	            BitmapRegion.CreateControlRegion( m_btnPhoneBook, m_bmpPhoneBook_hover );
	        }
	        else if (sender == m_btnLayoutHorizontal)
	        {
	            BitmapRegion.CreateControlRegion( m_btnLayoutHorizontal, m_bmpLayoutH_hover );
	        }
	        else if (sender == m_btnLayoutVertical)
	        {
	            BitmapRegion.CreateControlRegion( m_btnLayoutVertical, m_bmpLayoutV_hover );
	        }
	        else if (sender == m_btnEmergency)
	        {
	            BitmapRegion.CreateControlRegion( m_btnEmergency, m_bmpEmergency_hover );
	        }
	        else if (sender == m_btnNight)
	        {
	            BitmapRegion.CreateControlRegion( m_btnNight, m_bmpNight_hover );
	        }
	        else if (sender == m_btnShowFavorite)
	        {
	            BitmapRegion.CreateControlRegion( m_btnShowFavorite, m_bmpShowFavorite_hover );
	        }
	        else if (sender == m_btnShowPark)
	        {
	            BitmapRegion.CreateControlRegion( m_btnShowPark, m_bmpShowPark_hover );
	        }
	        else if (sender == m_btnAnswer)
	        {
	            BitmapRegion.CreateControlRegion( m_btnAnswer, m_bmpAnswer_hover );
	        }
	        else if (sender == m_btnSelectTerminanl)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSelectTerminanl, m_bmpSelectTerminal_hover );
	        }
	        else if (sender == m_btnSelectAddress)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSelectAddress, m_bmpSelectAddress_hover );
	        }
	        else if (sender == m_btnDialList)
	        {
	            BitmapRegion.CreateControlRegion( m_btnDialList, m_bmpDialList_hover );
	        }
	        else if (sender == m_btnDial)
	        {
	            BitmapRegion.CreateControlRegion( m_btnDial, m_bmpDial_hover );
	        }
	        else if (sender == m_btnRefreshDirectory)
	        {
	            // As on press, a disabled refresh button gets no hover image.
	            if ( m_btnRefreshDirectory.Enabled )
	            {
	                // The New hover image is used while an update is pending, matching the
	                // pressed-image choice.
	                if ( m_oAttendantConsoleInfoManager.isNeedIntraPublicUpdate )
	                {
	                    BitmapRegion.CreateControlRegion( m_btnRefreshDirectory, m_bmpRefreshDirectoryNew_hover );
	                }
	                else
	                {
	                    BitmapRegion.CreateControlRegion( m_btnRefreshDirectory, m_bmpRefreshDirectory_hover );
	                }
	            }
	        }
	        else if (sender == m_btnSearchClear)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSearchClear, m_bmpClear_hover );
	        }
	        else if (sender == m_btnSearchTransfer)
	        {
	            BitmapRegion.CreateControlRegion( m_btnSearchTransfer, m_bmpTransfer_hover );
	        }
	        else if (sender == m_btnClose)
	        {
	            // The close button's hover image is the _over bitmap loaded from Close_O.
	            BitmapRegion.CreateControlRegion( m_btnClose, m_bmpClose_over );
	        }
	        else if (sender == m_btnMaximize)
	        {
	            // Shows the maximize image on hover while the window is Normal, and the normalize
	            // image in every other state.
	            if ( System.Windows.Forms.FormWindowState.Normal == this.WindowState )
	            {
	                BitmapRegion.CreateControlRegion( m_btnMaximize, m_bmpMaximize_over );
	            }
	            else
	            {
	                BitmapRegion.CreateControlRegion( m_btnMaximize, m_bmpNormalize_over );
	            }
	        }
	        else if (sender == m_btnMinimize)
	        {
	            BitmapRegion.CreateControlRegion( m_btnMinimize, m_bmpMinimize_over );
	        }
	    }
	    #endregion
	}
}
