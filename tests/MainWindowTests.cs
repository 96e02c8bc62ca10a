using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// The main window's own jobs: moving and resizing the borderless frame, transparency, the main menu,
    /// About, the tray menu, the toolbar, the CM/PS indicators and F12.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        ConsoleHarness m_oHarness;
        FormMain m_oMain;

        public void Dispose()
        {
            if (m_oHarness != null)
            {
                m_oHarness.Dispose();
            }
        }

        void Open(string sIniExtra = "")
        {
            m_oHarness = new ConsoleHarness(sIniExtra);
            m_oMain = m_oHarness.LogInToMain();
        }

        T Get<T>(string sName)
        {
            return ConsoleHarness.Field<T>(m_oMain, sName);
        }

        /// <summary>The settings as the next start reads them from the INI.</summary>
        static AttendantConsoleInfoManager Saved()
        {
            AttendantConsoleInfoManager oManager = new AttendantConsoleInfoManager();
            oManager.LoadData();
            return oManager;
        }

        /// <summary>Raises a control's own mouse event, as the window system does.</summary>
        static void Mouse(Control oControl, string sEvent, MouseButtons eButton, Point oPoint)
        {
            typeof(Control).GetMethod(sEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(oControl, new object[] { new MouseEventArgs(eButton, 1, oPoint.X, oPoint.Y, 0) });
        }

        /// <summary>Hovers, presses, drags in steps (the outline follows) and releases, in the control's coordinates.</summary>
        static void Drag(Control oControl, Point oFrom, int nDx, int nDy)
        {
            Mouse(oControl, "OnMouseMove", MouseButtons.None, oFrom);
            Mouse(oControl, "OnMouseDown", MouseButtons.Left, oFrom);
            for (int i = 1; i <= 4; i++)
            {
                Mouse(oControl, "OnMouseMove", MouseButtons.Left, new Point(oFrom.X + nDx * i / 4, oFrom.Y + nDy * i / 4));
                ConsoleHarness.Idle(80);
            }
            Mouse(oControl, "OnMouseUp", MouseButtons.Left, new Point(oFrom.X + nDx, oFrom.Y + nDy));
            ConsoleHarness.Idle(100);
        }

        /// <summary>Runs oOpen, which shows a modal T; oScript runs on it once it is up and must close it.</summary>
        static T WithModal<T>(Action oOpen, Action<T> oScript) where T : Form
        {
            T oSeen = null;
            Timer oTimer = ConsoleHarness.WhenShown(f => f is T, f => oScript(oSeen = (T)f));
            oOpen();
            ConsoleHarness.Pump(() => oSeen != null && !oSeen.Visible, 15000, typeof(T).Name);
            oTimer.Dispose();
            return oSeen;
        }

        /// <summary>Moves a window and waits until the window system has placed it there.</summary>
        static void Place(Form oForm, Point oWhere)
        {
            oForm.Location = oWhere;
            ConsoleHarness.Pump(() => oForm.Location == oWhere, 5000, "window placed");
            ConsoleHarness.Idle(100);
        }

        static void Click(object oItem)
        {
            oItem.GetType().GetMethod("PerformClick").Invoke(oItem, null);
        }

        [Fact]
        public void DraggingTheTitleMovesTheWindowAndTheNextStartUsesThePosition()
        {
            Open();
            Place(m_oMain, new Point(10, 20));

            // A move partly off the left edge is saved as the INI's unsigned number and read back.
            Drag(Get<Label>("m_lbLoginStatus"), new Point(300, 12), -30, 40);

            Assert.Equal(new Point(-20, 60), m_oMain.Location);
            AttendantConsoleInfoManager oSaved = Saved();
            Assert.Equal(new Point(-20, 60), oSaved.MainPosition);
            using (FormMain oNext = new FormMain(oSaved, m_oHarness.LogView))
            {
                Assert.Equal(new Point(-20, 60), oNext.Location);
                Assert.Equal(m_oMain.ClientSize, oNext.ClientSize);
            }
        }

        [Theory]
        [InlineData("m_pnlBottomBottomCenter", 100, 34, 0, 40, 0, 40)]     // bottom edge, below the menu bar
        [InlineData("m_pnlBottomBottomRight", 2, 34, -30, -20, -32, -22)]   // bottom-right corner follows the pointer
        [InlineData("m_pnlTopTopLeft", 2, 12, -25, 0, 25, 0)]               // left edge: the window also moves left
        public void DraggingAnEdgeResizesAndSavesTheClientSize(string sPanel, int x, int y, int nDx, int nDy, int nDw, int nDh)
        {
            Open();
            Place(m_oMain, new Point(100, 50));
            Size oBefore = m_oMain.ClientSize;
            Point oWhere = m_oMain.Location;

            Drag(Get<Panel>(sPanel), new Point(x, y), nDx, nDy);

            Size oAfter = new Size(oBefore.Width + nDw, oBefore.Height + nDh);
            Assert.Equal(oAfter, m_oMain.ClientSize);
            Assert.Equal(oAfter, Saved().MainSize);
            Assert.Equal(new Point(oWhere.X + (sPanel == "m_pnlTopTopLeft" ? nDx : 0), oWhere.Y), Saved().MainPosition);
        }

        [Theory]
        [InlineData(20u, 40d / 60d, 20u)]
        [InlineData(55u, 1d, 40u)]      // above the maximum: opaque, and the setting is clamped
        public void TransparencyComesFromTheSettings(uint nAlphaBlend, double dOpacity, uint nKept)
        {
            m_oHarness = new ConsoleHarness("[Application]\r\nAlphaBlend=" + nAlphaBlend + "\r\n");
            using (FormMain oMain = new FormMain(m_oHarness.Manager, m_oHarness.LogView))
            {
                Assert.Equal(dOpacity, oMain.Opacity, 3);
                Assert.Equal(nKept, m_oHarness.Manager.AlphaBlend);
            }
        }

        [Fact]
        public void MinimiseMaximiseAndCloseButtons()
        {
            Open();
            Get<Button>("m_btnMaximize").PerformClick();
            Assert.True(m_oMain.m_bIsFullScreen);
            Get<Button>("m_btnMaximize").PerformClick();
            ConsoleHarness.Idle(100);

            Get<Button>("m_btnMinimize").PerformClick();
            ConsoleHarness.Idle(100);
            Click(Get<ToolStripMenuItem>("m_tsmiTrayOpen"));
            Assert.Equal(FormWindowState.Normal, m_oMain.WindowState);

            Get<Button>("m_btnClose").PerformClick();
            ConsoleHarness.Pump(() => m_oMain.IsDisposed || !m_oMain.Visible, 5000, "close");
            // Program.Main ends on any result but Retry and Ignore; the sessions are closed.
            Assert.Equal(DialogResult.None, m_oMain.DialogResult);
            Assert.False(Get<NotifyIcon>("m_oTrayIcon").Visible);
            Assert.False(SSCPCMSession.isConnected);
        }

        [Theory]
        [InlineData("m_miLogout", DialogResult.Retry)]
        [InlineData("m_miExit", DialogResult.None)]
        public void LogoutReturnsToTheLoginLoopAndExitEndsIt(string sItem, DialogResult eResult)
        {
            Open();
            Click(Get<object>(sItem));
            ConsoleHarness.Pump(() => !m_oMain.Visible, 5000, "main window closes");
            Assert.Equal(eResult, m_oMain.DialogResult);
        }

        [Fact]
        public void MainMenuIsOnTheWindowAndItsItemsDoTheirJobs()
        {
            Open();
            Assert.Same(Get<MainMenu>("m_MainMenu"), m_oMain.Menu);

            // Action > Conference: the server's room list opens the conference window.
            WithModal<ConferenceFrm>(() => Get<MenuItem>("m_miConference").PerformClick(), oFrm =>
            {
                Assert.Equal(2, ConsoleHarness.Field<XPTable.Models.TableModel>(oFrm, "m_oTableModel").Rows.Count);
                oFrm.Close();
            });

            // Config > View > Always on top: toggles and saves the setting, the menu shows it.
            Get<MenuItem>("m_miAlwaysTop").PerformClick();
            Assert.True(m_oMain.TopMost);
            Assert.True(Saved().AlwaysTop);
            typeof(MenuItem).GetMethod("OnPopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<MenuItem>("m_miView"), new object[] { EventArgs.Empty });
            Assert.True(Get<MenuItem>("m_miAlwaysTop").Checked);
            Get<MenuItem>("m_miAlwaysTop").PerformClick();
            Assert.False(m_oMain.TopMost);
            Assert.False(Saved().AlwaysTop);

            // Config > Environment config: the settings dialog on its General tab.
            WithModal<FormConfiguration>(() => Get<MenuItem>("m_miEnvConfig").PerformClick(), oFrm => oFrm.Close());
        }

        [Fact]
        public void AboutShowsTheVersionAndTheHomepageAndOkCloses()
        {
            Open();
            WithModal<FormAbout>(() => Get<MenuItem>("m_miAbout").PerformClick(), oFrm =>
            {
                Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", ConsoleHarness.Field<Label>(oFrm, "m_lbVersion").Text);
                LinkLabel oHome = ConsoleHarness.Field<LinkLabel>(oFrm, "m_lbComHome");
                Assert.StartsWith("www", (string)oHome.Links[oHome.Links.Count - 1].LinkData);
                ConsoleHarness.Field<Button>(oFrm, "m_btnOK").PerformClick();
            });
        }

        [Fact]
        public void TrayReadyAndNotReadyToggleTheServiceAndConfigOpensTheSettings()
        {
            Open();
            Click(Get<ToolStripMenuItem>("m_tsmiTsayReady"));
            Assert.True(m_oHarness.Manager.IsAttendantServiceReady);
            Assert.False(Get<ToolStripMenuItem>("m_tsmiTsayReady").Enabled);
            Assert.True(Get<ToolStripMenuItem>("m_tsmiTrayNotReady").Enabled);
            ConsoleHarness.Pump(() => m_oHarness.Server.Execute("list").Contains("CM attendant service-ready"), 5000, "server sees ready");

            Click(Get<ToolStripMenuItem>("m_tsmiTrayNotReady"));
            Assert.False(m_oHarness.Manager.IsAttendantServiceReady);
            Assert.True(Get<ToolStripMenuItem>("m_tsmiTsayReady").Enabled);

            WithModal<FormConfiguration>(() => Click(Get<ToolStripMenuItem>("m_tsmiTrayConfig")), oFrm => oFrm.Close());
        }

        [Theory]
        [InlineData("m_btnLayoutHorizontal")]
        [InlineData("m_btnLayoutVertical")]
        public void LayoutButtonTilesConsoleAndBoardAndASecondPressRestores(string sButton)
        {
            Open();
            Get<Button>("m_btnPhoneBook").PerformClick();
            Assert.True(Get<PhoneBookFrm>("m_oPhoneBookFrm").Visible);
            Get<Button>("m_btnMonitoring").PerformClick();
            MonitoringBoardFrm oBoard = Get<MonitoringBoardFrm>("m_oMonitoringFrm");
            Assert.True(oBoard.Visible);
            Place(m_oMain, new Point(30, 40));
            Place(oBoard, new Point(200, 100));
            Rectangle oMainBefore = new Rectangle(m_oMain.Location, m_oMain.ClientSize);
            Rectangle oBoardBefore = new Rectangle(oBoard.Location, oBoard.ClientSize);

            Get<Button>(sButton).PerformClick();
            ConsoleHarness.Idle(100);
            Rectangle oScreen = SystemInformation.VirtualScreen;   // the stand-in reports no taskbar
            Size oHalf = sButton == "m_btnLayoutHorizontal" ? new Size(oScreen.Width, oScreen.Height / 2) : new Size(oScreen.Width / 2, oScreen.Height);
            Assert.Equal(new Rectangle(Point.Empty, oHalf), m_oMain.Bounds);   // the whole window, its menu bar included
            Assert.Equal(new Rectangle(new Point(oScreen.Width - oHalf.Width, oScreen.Height - oHalf.Height), oHalf), new Rectangle(oBoard.Location, oBoard.ClientSize));
            Assert.Equal(m_oMain.ClientSize, Saved().MainSize);
            Assert.Equal(oBoard.Location, Saved().MonitoringPosition);

            Get<Button>(sButton).PerformClick();
            ConsoleHarness.Idle(100);
            Assert.Equal(oMainBefore, new Rectangle(m_oMain.Location, m_oMain.ClientSize));
            Assert.Equal(oBoardBefore, new Rectangle(oBoard.Location, oBoard.ClientSize));
            Assert.Equal(oMainBefore.Location, Saved().MainPosition);
        }

        [Fact]
        public void ParkAndFavouritePanelsHideAndShowAndAreSaved()
        {
            Open();
            Get<Button>("m_btnShowPark").PerformClick();
            Assert.True(Get<SplitContainer>("m_spltctnList").Panel2Collapsed);
            Assert.False(Saved().IsShowPark);

            Get<Button>("m_btnShowFavorite").PerformClick();
            Assert.True(Get<SplitContainer>("m_spltctnList").Panel1Collapsed);
            Assert.True(Get<SplitContainer>("m_spltctnSearch").Panel1Collapsed);
            Assert.False(Saved().IsShowFavorite);

            Get<Button>("m_btnShowPark").PerformClick();
            Assert.False(Get<SplitContainer>("m_spltctnList").Panel2Collapsed);
            Assert.False(Get<SplitContainer>("m_spltctnSearch").Panel1Collapsed);
            Assert.True(Saved().IsShowPark);
        }

        [Theory]
        [InlineData("m_btnNight", "m_bmpNight")]
        [InlineData("m_btnEmergency", "m_bmpEmergency")]
        public void NightAndEmergencyButtonsChangeTheirImages(string sButton, string sBitmap)
        {
            Open();
            Button oButton = Get<Button>(sButton);
            Mouse(oButton, "OnMouseDown", MouseButtons.Left, new Point(5, 5));
            Assert.Same(Get<Bitmap>(sBitmap + "_down"), oButton.BackgroundImage);
            Mouse(oButton, "OnMouseUp", MouseButtons.Left, new Point(5, 5));
            Assert.Same(Get<Bitmap>(sBitmap + "_normal"), oButton.BackgroundImage);
        }

        [Fact]
        public void IndicatorsFollowTheServersAndTheReconnectTimersLogInAgain()
        {
            Open();
            ResourceManager oResources = Get<ResourceManager>("m_oResources");
            Func<string, string> oTip = sBox => Get<ToolTip>("m_oToolTip").GetToolTip(Get<PictureBox>(sBox));
            Func<string, string> oText = sKey => oResources.GetString(sKey, GlobalizationManager.GetCultureInfo());
            ConsoleHarness.Pump(() => oTip("m_pbStatusPS") == oText("StringPSOn"), 10000, "PS on");
            Assert.Equal(oText("StringCMOn"), oTip("m_pbStatusCM"));

            int nPs = m_oHarness.Server.PsPort, nCm = m_oHarness.Server.CmPort;
            m_oHarness.Server.Stop();
            ConsoleHarness.Pump(() => oTip("m_pbStatusCM") == oText("StringCMOff") && oTip("m_pbStatusPS") == oText("StringPSOff"), 10000, "both off");
            Assert.True(Get<Timer>("m_timerCMReconnect").Enabled);
            Assert.True(Get<Timer>("m_timerPSReconnect").Enabled);

            // A tick while the server is still away fails and arms the timer again.
            ConsoleHarness.Call(m_oMain, "m_timerCMReconnect_Tick", m_oMain, EventArgs.Empty);
            ConsoleHarness.Pump(() => Get<Timer>("m_timerCMReconnect").Enabled, 5000, "CM timer armed again");
            ConsoleHarness.Idle(1500);      // the failed attempt closes its session a second later (Event_CMDisconnect)

            m_oHarness.Server.Start(nPs, nCm);
            ConsoleHarness.Call(m_oMain, "m_timerCMReconnect_Tick", m_oMain, EventArgs.Empty);
            ConsoleHarness.Call(m_oMain, "m_timerPSReconnect_Tick", m_oMain, EventArgs.Empty);
            ConsoleHarness.Pump(() => oTip("m_pbStatusCM") == oText("StringCMOn") && oTip("m_pbStatusPS") == oText("StringPSOn"), 15000, "both on again");
            Assert.Contains("CM attendant", m_oHarness.Server.Execute("list"));
            Assert.Contains("PS attendant", m_oHarness.Server.Execute("list"));
        }

        [Fact]
        public void SettingsSavedFromTheCmAndPsThreadsAtOnceAreAllWritten()
        {
            m_oHarness = new ConsoleHarness();
            Exception oFault = null;
            ThreadStart oSave = delegate
            {
                try
                {
                    for (int i = 0; i < 50; i++)
                    {
                        m_oHarness.Manager.SaveData();
                    }
                }
                catch (Exception ex)
                {
                    oFault = ex;
                }
            };
            Thread oCm = new Thread(oSave), oPs = new Thread(oSave);
            oCm.Start();
            oPs.Start();
            oCm.Join();
            oPs.Join();
            Assert.Null(oFault);
            Assert.Equal(m_oHarness.Server.CmPort, Saved().getTryCallManagerServer().PORT);
        }

        [Fact]
        public void F12ShowsTheLogWindow()
        {
            Open();
            ConsoleHarness.Call(m_oMain, "OnKeyUp", new KeyEventArgs(Keys.F12));
            Assert.True(m_oHarness.LogView.Visible);
            m_oHarness.LogView.Close();     // closing only hides it
            Assert.False(m_oHarness.LogView.Visible);
            Assert.False(m_oHarness.LogView.IsDisposed);
        }
    }
}
