/*
 * Lets the main window, which has no native title bar, be moved and resized with the mouse. Mouse
 * events from the header, queue, phone, park and bottom panels are translated into one frame and
 * forwarded to the Form_ handlers. Form_MouseDown picks a move (press in the title strip) or a
 * resize (press in an edge band), and m_bIsMoving routes later moves and the release to the
 * matching path. While the button is held, a worker thread copies m_oFormRect, clamped to
 * MinimumSize, to m_oShadowForm every 50 ms; the UI-thread handlers write that rectangle and the
 * shared flags m_bIsMouseDown and m_bIsStartThread. The real form takes its new bounds only on
 * release, and they are then saved through m_oAttendantConsoleInfoManager.
 */
namespace SmartAttendantConsole
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using SmartAttendantConsole.Data;
    using System.Threading;
    using SmartAttendantConsole.Util;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Pannel Event
        /// </summary>
        private void AddPannelEvent()
        {
            // Each panel and the status label get the same four handlers, so pressing or dragging
            // on any of them drives the window's move and resize logic as if the form itself had
            // been pressed; a control added to these areas needs the same four lines to take part.
            m_pnlTopTopLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlTopTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlTopTopLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlTopTopLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlTopTopRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlTopTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlTopTopRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlTopTopRight.MouseLeave += m_Pannel_MouseLeave;

            m_pnlTopTopCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlTopTopCenter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlTopTopCenter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlTopTopCenter.MouseLeave += m_Pannel_MouseLeave;

            m_lbLoginStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_lbLoginStatus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_lbLoginStatus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_lbLoginStatus.MouseLeave += m_Pannel_MouseLeave;

            m_pnlTopBottomRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlTopBottomRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlTopBottomRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlTopBottomRight.MouseLeave += m_Pannel_MouseLeave;

            m_pnlTopBottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlTopBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlTopBottomLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlTopBottomLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlQueueTopLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlQueueTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlQueueTopLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlQueueTopLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlQueueCenterLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlQueueCenterLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlQueueCenterLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlQueueCenterLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlQueueBottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlQueueBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlQueueBottomLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlQueueBottomLeft.MouseLeave += m_Pannel_MouseLeave;
            
            m_pnlPhoneTopLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlPhoneTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlPhoneTopLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlPhoneTopLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlPhoneCenterLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlPhoneCenterLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlPhoneCenterLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlPhoneCenterLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlPhoneBottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlPhoneBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlPhoneBottomLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlPhoneBottomLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlParkCallTopRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlParkCallTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlParkCallTopRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlParkCallTopRight.MouseLeave += m_Pannel_MouseLeave;

            m_pnlBottomLeftTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlBottomLeftTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlBottomLeftTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlBottomLeftTop.MouseLeave += m_Pannel_MouseLeave;

            m_pnlBottomLeftBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlBottomLeftBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlBottomLeftBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlBottomLeftBottom.MouseLeave += m_Pannel_MouseLeave;

            m_pnlBottomBottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlBottomBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlBottomBottomLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlBottomBottomLeft.MouseLeave += m_Pannel_MouseLeave;

            m_pnlBottomBottomCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlBottomBottomCenter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlBottomBottomCenter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlBottomBottomCenter.MouseLeave += m_Pannel_MouseLeave;

            m_pnlBottomBottomRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseDown);
            m_pnlBottomBottomRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseMove);
            m_pnlBottomBottomRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_Pannel_MouseUp);
            m_pnlBottomBottomRight.MouseLeave += m_Pannel_MouseLeave;
        }

        /// <summary>
        /// Panel MouseDown Event
        /// </summary>
        void m_Pannel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press stores the local press point in m_oPointRect, but the translated
            // event below is forwarded for every button.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_oPointRect.X = e.X;
                m_oPointRect.Y = e.Y;
            }

            Control obj = sender as Control;
            Control ctrl = obj;
            Point ptMainFormPoint = new Point(e.X, e.Y);

            // Adds the offset of each control up the parent chain until one of the two main panels
            // is reached, so the sender must sit somewhere under m_pnlMainTop or m_pnlMainBottom.
            // Example: a click at (5,5) on a label at (10,4) inside a panel at (0,30) inside
            // m_pnlMainTop gives (15,9), then (15,39).
            while (ctrl.Handle != m_pnlMainTop.Handle && ctrl.Handle != m_pnlMainBottom.Handle)
            {
                ptMainFormPoint.X += ctrl.Location.X;
                ptMainFormPoint.Y += ctrl.Location.Y;
                ctrl = ctrl.Parent;
            }

            // After the loop ctrl is the main panel itself; adding its own location puts the point
            // in that panel's parent frame, the frame whose rectangles Form_MouseDown tests.
            ptMainFormPoint.X += ctrl.Location.X;
            ptMainFormPoint.Y += ctrl.Location.Y;
            // Button, click count and wheel delta are passed through unchanged; only the
            // coordinates are translated.
            MouseEventArgs parameter = new MouseEventArgs(e.Button, e.Clicks, ptMainFormPoint.X, ptMainFormPoint.Y, e.Delta);
            Form_MouseDown(this, parameter);
        }

        /// <summary>
        /// Pannel MouseMove Event
        /// </summary>
        void m_Pannel_MouseMove(object sender, MouseEventArgs e)
        {
            Control obj = sender as Control;
            Control ctrl = obj;
            Point ptMainFormPoint = new Point(e.X, e.Y);

            // Moves must be translated the same way as presses, because move and resize offsets
            // are differences between the press point and the current point.
            while (ctrl.Handle != m_pnlMainTop.Handle && ctrl.Handle != m_pnlMainBottom.Handle)
            {
                ptMainFormPoint.X += ctrl.Location.X;
                ptMainFormPoint.Y += ctrl.Location.Y;
                ctrl = ctrl.Parent;
            }
            ptMainFormPoint.X += ctrl.Location.X;
            ptMainFormPoint.Y += ctrl.Location.Y;
            MouseEventArgs parameter = new MouseEventArgs(e.Button, e.Clicks, ptMainFormPoint.X, ptMainFormPoint.Y, e.Delta);
            Form_MouseMove(this, parameter);
        }

        /// <summary>
        /// Pannel MouseUp Event
        /// </summary>
        void m_Pannel_MouseUp(object sender, MouseEventArgs e)
        {
            Control obj = sender as Control;
            Control ctrl = obj;
            Point ptMainFormPoint = new Point(e.X, e.Y);

            // The release point is translated the same way so moveMouseUp can compare it with the
            // stored press point and take the offset from it.
            while (ctrl.Handle != m_pnlMainTop.Handle && ctrl.Handle != m_pnlMainBottom.Handle)
            {
                ptMainFormPoint.X += ctrl.Location.X;
                ptMainFormPoint.Y += ctrl.Location.Y;
                ctrl = ctrl.Parent;
            }
            ptMainFormPoint.X += ctrl.Location.X;
            ptMainFormPoint.Y += ctrl.Location.Y;
            MouseEventArgs parameter = new MouseEventArgs(e.Button, e.Clicks, ptMainFormPoint.X, ptMainFormPoint.Y, e.Delta);
            Form_MouseUp(this, parameter);
        }

        /// <summary>
        /// Pannel MouseLeave Event
        /// </summary>
        void m_Pannel_MouseLeave(object sender, EventArgs e)
        {
            // Leaving any registered panel clears the drag state through Form_MouseLeave; no
            // coordinates are needed for that.
            Form_MouseLeave(this, e);
        }

        private void Form_Move(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Form MouseDown Function
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // The title strip sits inside the edge bands and is m_nTop high. Example: with Width
            // 600 and an edge band of 5, it covers x 5 to 594 and starts 5 pixels down. Points are
            // client coordinates, below the menu bar, so the bands use the client height.
            Rectangle innerRectangle = new Rectangle(m_nMouseRegion, m_nMouseRegion, this.Width - (m_nMouseRegion * 2), m_nTop);
            Rectangle topLine = new Rectangle(0, 0, this.Width, m_nMouseRegion);
            Rectangle leftLine = new Rectangle(0, 0, m_nMouseRegion, this.ClientSize.Height);
            Rectangle rightLine = new Rectangle(this.Width - m_nMouseRegion, 0, m_nMouseRegion, this.ClientSize.Height);
            Rectangle bottomLine = new Rectangle(0, this.ClientSize.Height - m_nMouseRegion, this.Width, m_nMouseRegion);

            // The title strip is tested first; a press in neither area, such as the body away from
            // the edges, does nothing and leaves m_bIsMoving as it was until Form_MouseUp clears
            // it.
            if (innerRectangle.Contains(e.X, e.Y))
            {
                m_bIsMoving = true;
                this.moveMouseDown(sender, e);
                
            }
            else if (topLine.Contains(e.X, e.Y) || leftLine.Contains(e.X, e.Y) ||
                rightLine.Contains(e.X, e.Y) || bottomLine.Contains(e.X, e.Y))
            {
                // Any edge band starts a resize; which edge or corner is set by the last hover
                // pass through resizeMouseMove, not here.
                m_bIsMoving = false;
                this.resizeMouseDown(sender, e);
            }
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            // m_bIsMoving is true only between a title-strip press and its release, so every other
            // move, including hovering with no button held, goes to resizeMouseMove, which sets
            // the cursor shape and the resize type.
            if (m_bIsMoving)
            {
                this.moveMouseMove(sender, e);
            }
            else
            {
                this.resizeMouseMove(sender, e);
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            this.Form_Move(sender, e);
        }

        private void Form_MouseLeave(object sender, EventArgs e)
        {
            // Clears the same pointer state as Form_MouseUp but applies no bounds; clearing
            // m_bIsMouseDown also ends the formResizing loop on the worker thread.
            this.Cursor = Cursors.Default;
            m_enResizeType = ResizeType.NONE;
            this.mousePosX = -1;
            this.mousePosY = -1;
            m_bIsMouseDown = false;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bIsMoving)
            {
                this.moveMouseUp(sender, e);
            }
            else
            {
                // resizeMouseUp copies the shadow form's bounds to the form first, so the size
                // comparison below sees the new size.
                this.resizeMouseUp(sender, e);
                this.Invalidate();
                // Settings are written only when the client size differs from the stored one, so a
                // click on an edge without dragging saves nothing.
                if (this.ClientSize.Height != m_oAttendantConsoleInfoManager.MainSize.Height
                    || this.ClientSize.Width != m_oAttendantConsoleInfoManager.MainSize.Width)
                {
                    Logger.Debug("UI", "Main Size[" + this.ClientSize.Width + "," + this.ClientSize.Height + "]");
                    m_oAttendantConsoleInfoManager.MainSize = this.ClientSize;
                    // A resize at the left or top edge also moves the window.
                    m_oAttendantConsoleInfoManager.MainPosition = this.Location;
                    m_oAttendantConsoleInfoManager.SaveData();
                    m_bIsLayoutChanged = false;
                }
            }

            // Runs after both paths; clearing m_bIsMoving makes the next press choose between move
            // and resize again.
            this.Cursor = Cursors.Default;
            m_enResizeType = ResizeType.NONE;
            this.mousePosX = -1;
            this.mousePosY = -1;
            m_bIsMouseDown = false;
            m_bIsMoving = false;
        }

        /// <summary>
        /// Face draging 
        /// </summary>
        public void formResizing()
        {
            // Runs on the worker thread started by startThread and polls m_oFormRect, which the
            // UI-thread handlers keep replacing, until m_bIsMouseDown is cleared by a release or
            // leave.
            while (m_bIsMouseDown)
            {
                // The clamp is written back into m_oFormRect itself, and because resizeMouseUp
                // takes its final bounds from the shadow form, the minimum size also holds for the
                // resized window. Only width and height are clamped, never the position.
                if (m_oFormRect.Width < this.MinimumSize.Width)
                {
                    this.m_oFormRect.Width = this.MinimumSize.Width;
                }

                if (m_oFormRect.Height < this.MinimumSize.Height)
                {
                    this.m_oFormRect.Height = this.MinimumSize.Height;
                }

                this.m_oShadowForm.setFormBound(m_oFormRect.X, m_oFormRect.Y, m_oFormRect.Width, m_oFormRect.Height);
                // With a 50 ms pause the shadow form is updated about 20 times per second while
                // the button is held.
                Thread.Sleep(50);
            }
        }

        public void setFormVisible(bool flag)
        {
            // Shows or hides the shadow outline directly, independent of the drag state.
            if (true == flag)
            {
                m_oShadowForm.Show();
            }
            else
            {
                m_oShadowForm.Hide();
            }
        }

        /// <summary>
        /// 시작 쓰레드
        /// </summary>
        public void formStartThread()
        {
            // The shadow form is shown before the worker starts, so the first bounds the worker
            // sets go to a visible window.
            this.m_oShadowForm.Show();
            this.startThread();
        }

        /// <summary>
        /// start thread
        /// </summary>
        public void startThread()
        {
            // Each call creates a new thread; its loop runs while m_bIsMouseDown stays true, so
            // the flag must already be set when this is called, as moveMouseDown and
            // resizeMouseDown do.
            Thread thread = new Thread(new ThreadStart(formResizing));
            thread.Priority = ThreadPriority.Highest;
            thread.Name = "FormResizing";
            thread.Start();
        }

        /// <summary>
        /// Set the form area
        /// </summary>
        /// <param name="rect"></param>
        public void setFormRect(Rectangle rect)
        {
            // Replaces the rectangle the worker thread reads on its next pass.
            m_oFormRect = rect;
        }

        /// <summary>
        /// Set the form button to trigger
        /// </summary>
        /// <param name="flag"></param>
        public void setIsMouseDown(bool flag)
        {
            // Setting false ends the formResizing loop after its current pass.
            m_bIsMouseDown = flag;
        }

        private void moveMouseDown(object sender, MouseEventArgs e)
        {
            // A right press is ignored here, yet Form_MouseDown has already set m_bIsMoving, so
            // following moves reach moveMouseMove and return at its first check because
            // m_bIsMouseDown stays false.
            if (e.Button.Equals(MouseButtons.Right))
            {
                return;
            }

            this.mousePosX = e.X;
            this.mousePosY = e.Y;

            // In a maximized or minimized state, or in full screen, the press point is stored but
            // m_bIsMouseDown stays false, so the window cannot be dragged.
            if ((WindowState == FormWindowState.Normal) && (!m_bIsFullScreen))
            {
                m_bIsMouseDown = true;
                this.mousePosX = e.X;
                this.mousePosY = e.Y;
                m_oFormRect = new Rectangle(Bounds.X, Bounds.Y, this.Width, this.Height);
            }
        }

        public Rectangle getMinimizeSize()
        {
            // A new rectangle is built on each call, so callers may change the returned value.
            Rectangle rect = new Rectangle(0, 0, 370, 350);
            return rect;
        }

        private void moveMouseMove(object sender, MouseEventArgs e)
        {
            // No drag is in progress, either because the press was not accepted or because the
            // button is already released.
            if (!m_bIsMouseDown)
            {
                return;
            }

            // A move event exactly at the press point changes nothing, so a click without motion
            // never shows the shadow or starts the worker.
            if (this.mousePosX == e.X && this.mousePosY == e.Y)
            {
                return;
            }

            // Offset from the press point. Example: pressed at (100,10), pointer now at (130,25),
            // gives (30,15).
            int valueX = e.X - this.mousePosX;
            int valueY = e.Y - this.mousePosY;

            // The first real movement only starts the shadow and worker at the current bounds and
            // returns; m_bIsStartThread keeps later moves in the same drag from starting a second
            // thread, and the release handlers clear it.
            if (!m_bIsStartThread)
            {
                m_bIsStartThread = true;
                this.m_oFormRect = new Rectangle(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);

                this.formStartThread();
                return;
            }

            // Bounds do not change during the drag, so the offset is the total one. Example: a
            // form at (200,150) with offset (30,15) places the shadow at (230,165).
            this.m_oFormRect = new Rectangle(this.Bounds.X + valueX, this.Bounds.Y + valueY, this.Width, this.Height);
            m_oShadowForm.Show();
        }

        private void moveMouseUp(object sender, MouseEventArgs e)
        {
            // The release ends a drag that was not accepted, so only the shadow and the thread
            // flag are reset.
            if (!m_bIsMouseDown)
            {
                m_oShadowForm.Hide();
                m_bIsStartThread = false;
                return;
            }

            // Clearing the flag first lets the worker loop stop before the form itself is moved.
            m_bIsMouseDown = false;
            int valueX;
            int valueY;

            // Releasing at the press point neither moves the form nor saves settings.
            if (this.mousePosX == e.X && this.mousePosY == e.Y)
            {
                m_oShadowForm.Hide();
                this.m_bIsStartThread = false;
                this.mousePosX = 0;
                this.mousePosY = 0;
                return;
            }

            valueX = e.X - this.mousePosX;
            valueY = e.Y - this.mousePosY;
            m_oShadowForm.Hide();
            // The final position comes from the release point with the same formula as
            // moveMouseMove, not from the shadow's bounds; the size is unchanged, so no
            // minimum-size clamp is needed.
            this.SetBounds(this.Bounds.X + valueX, this.Bounds.Y + valueY, this.Width, this.Height);
            Logger.Debug("UI", "Main Position[" + this.Location.X + "," + this.Location.Y + "]");
            // The new location is stored and saved right away, so the next start can restore it.
            m_oAttendantConsoleInfoManager.MainPosition = this.Location;
            m_oAttendantConsoleInfoManager.SaveData();
            m_bIsStartThread = false;
            m_bIsLayoutChanged = false;
            this.mousePosX = 0;
            this.mousePosY = 0;
        }

        private void resizeMouseDown(object sender, MouseEventArgs e)
        {
            // Right presses and full-screen mode leave the window size fixed.
            if (e.Button.Equals(MouseButtons.Right) || m_bIsFullScreen)
            {
                return;
            }

            // Unlike a move, the worker starts at once on the press. The edge or corner used is
            // the m_enResizeType left by the last hover pass, so it must have been set before the
            // press; the shadow stays hidden until a move with a resize type.
            m_bIsMouseDown = true;
            this.mousePosX = e.X;
            this.mousePosY = e.Y;
            this.mousePosX = e.X;
            this.mousePosY = e.Y;
            this.startThread();
        }

        private void resizeMouseMove(object sender, MouseEventArgs e)
        {
            if (m_bIsFullScreen)
            {
                return;
            }

            if (!m_bIsMouseDown)
            {
                // Corners are tested before the plain edges, so a point inside both zones resizes
                // diagonally. Example: with a corner zone of 10 and an edge band of 5, (3,3) gives
                // LEFT_TOP_CORNER and (3,40) gives LEFT.
                if (e.X < m_nConerMouseRegion && e.Y < m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    m_enResizeType = ResizeType.LEFT_TOP_CORNER;
                }
                else if (e.X > this.Width - m_nConerMouseRegion && e.Y < m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNESW;
                    m_enResizeType = ResizeType.RIGHT_TOP_CORNER;
                }
                else if (e.X < m_nConerMouseRegion && e.Y > this.ClientSize.Height - m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNESW;
                    m_enResizeType = ResizeType.LEFT_BOTTOM_CORNER;
                }
                else if (e.X > this.Width - m_nConerMouseRegion && e.Y > this.ClientSize.Height - m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    m_enResizeType = ResizeType.RIGHT_BOTTOM_CORNER;
                }
                else if (e.Y < m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeNS;
                    m_enResizeType = ResizeType.TOP;
                }
                else if (e.X < m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeWE;
                    m_enResizeType = ResizeType.LEFT;
                }
                else if (e.X > this.Width - m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeWE;
                    m_enResizeType = ResizeType.RIGHT;
                }
                else if (e.Y > this.ClientSize.Height - m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeNS;
                    m_enResizeType = ResizeType.BOTTOM;
                }
                else
                {
                    // Outside every zone the cursor and resize type go back to normal, so a press
                    // there in an edge band cannot resize.
                    this.Cursor = Cursors.Default;
                    m_enResizeType = ResizeType.NONE;
                }
            }
            else
            {
                // For the left and top edges the offset is press point minus pointer, so dragging
                // outward grows the window and moves its origin back by the same amount. Example:
                // Bounds.X 300, Width 600, press at x 2, pointer at x -18 gives valueX 20, so X
                // 280 and width 620.
                if (m_enResizeType == ResizeType.LEFT_TOP_CORNER)
                {
                    int valueX = mousePosX - e.X;
                    int valueY = mousePosY - e.Y;
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X - valueX, this.Bounds.Y - valueY), new Size(this.Width + valueX, this.Height + valueY));
                }
                else if (m_enResizeType == ResizeType.RIGHT_TOP_CORNER)
                {
                    // Right-top corner: width grows with rightward motion, height grows and the
                    // top moves up with upward motion.
                    int valueX = e.X - mousePosX;
                    int valueY = mousePosY - e.Y;
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y - valueY), new Size(this.Width + valueX, this.Height + valueY));
                }
                else if (m_enResizeType == ResizeType.LEFT_BOTTOM_CORNER)
                {
                    // Left-bottom corner: the left side follows the pointer as for the left edge,
                    // and the height grows with downward motion.
                    int valueX = mousePosX - e.X;
                    int valueY = e.Y - mousePosY;
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X - valueX, this.Bounds.Y), new Size(this.Width + valueX, this.Height + valueY));
                }
                else if (m_enResizeType == ResizeType.RIGHT_BOTTOM_CORNER)
                {
                    // The pointer position is relative to the client area's top-left corner, so it
                    // plus the menu bar's height is the new size that keeps the bottom-right corner
                    // under the pointer. The other cases use deltas from the press point instead.
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y), new Size(e.X, e.Y + this.Height - this.ClientSize.Height));
                }
                else if (m_enResizeType == ResizeType.TOP)
                {
                    // Top edge: the window's bottom stays in place, because the top moves up by as
                    // much as the height grows.
                    int valueY = mousePosY - e.Y;
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y - valueY), new Size(this.Width, this.Height + valueY));
                }
                else if (m_enResizeType == ResizeType.LEFT)
                {
                    int valueX = mousePosX - e.X;
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X - valueX, this.Bounds.Y), new Size(this.Width + valueX, this.Height));
                }
                else if (m_enResizeType == ResizeType.RIGHT)
                {
                    // Right and bottom edges keep the origin and add the pointer's offset from the
                    // press point to the size.
                    int valueX = e.X - mousePosX;
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y), new Size(this.Width + valueX, this.Height));
                }
                else if (m_enResizeType == ResizeType.BOTTOM)
                {
                    int valueY = e.Y - mousePosY;
                    this.m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y), new Size(this.Width, this.Height + valueY));
                }

                // The shadow form is shown only when a resize type is set; NONE leaves it as it
                // was.
                if (m_enResizeType != ResizeType.NONE)
                {
                    m_oShadowForm.Show();
                }
            }
        }

        private void resizeMouseUp(object sender, MouseEventArgs e)
        {
            bool flag;
            // Whether the shadow was visible is read before it is hidden; it shows whether any
            // resize movement took place.
            flag = m_oShadowForm.Visible;

            m_oShadowForm.Hide();

            // Clearing m_bIsMouseDown here ends the worker loop before the final bounds are
            // applied.
            this.m_bIsStartThread = false;
            m_enResizeType = ResizeType.NONE;
            this.mousePosX = -1;
            this.mousePosY = -1;
            m_bIsMouseDown = false;
            this.Cursor = Cursors.Default;

            if (this.mousePosX == e.X && this.mousePosY == e.Y)
            {
                return;
            }
            
            // The window takes the shadow form's bounds, which the worker has already clamped to
            // MinimumSize; if the shadow never showed, such as a press and release on an edge with
            // no movement, the window keeps its bounds.
            if (flag)
            {
                this.SetBounds(m_oShadowForm.Bounds.X, m_oShadowForm.Bounds.Y, m_oShadowForm.Width, m_oShadowForm.Height);
            }
        }
        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Without the native caption the system does not move the window, so the title
                // strip and edge bands tested in Form_MouseDown take over moving and resizing.
                cp.Style &= ~0x00C00000;    // WS_CAPTION
                return cp;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event; m_oToolTip is then handed to
            // ToolTipNativeMethods.SetTopMost after that.
            base.OnLoad(e);
            ToolTipNativeMethods.SetTopMost(m_oToolTip);
        }
    }
}
