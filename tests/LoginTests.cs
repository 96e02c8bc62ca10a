using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// The login window's jobs against the stand-in servers: log in, the challenge login, refusals, cancel,
    /// the saved login and auto-login, Config, Close, the log window, failover and the forced logout.
    /// </summary>
    public class LoginTests : IDisposable
    {
        ConsoleHarness m_oHarness;
        Socket m_oElsewhere;

        public void Dispose()
        {
            if (m_oElsewhere != null)
            {
                m_oElsewhere.Close();
            }
            if (m_oHarness != null)
            {
                m_oHarness.Dispose();
            }
        }

        static string Text(string sKey)
        {
            return new ResourceManager("SmartAttendantConsole.MultiLanguage.FormLogin", typeof(FormLogin).Assembly).GetString(sKey, GlobalizationManager.GetCultureInfo());
        }

        T Get<T>(string sName)
        {
            return ConsoleHarness.Field<T>(m_oHarness.Login, sName);
        }

        string Ini
        {
            get { return File.ReadAllText(ConsoleHarness.StartupFile("SmartAttendantConsole.ini")); }
        }

        void WriteIni(string sText)
        {
            File.WriteAllText(ConsoleHarness.StartupFile("SmartAttendantConsole.ini"), sText);
            m_oHarness.Manager.LoadData();
        }

        /// <summary>Opens the login window as Program.Main does, with the settings the manager holds.</summary>
        FormLogin Open(AttendantConsoleInfoManager oManager, bool bIsForceLogoutRestart = false)
        {
            m_oHarness.Login = new FormLogin(oManager, m_oHarness.LogView, bIsForceLogoutRestart);
            m_oHarness.Login.Show();
            return m_oHarness.Login;
        }

        void Press(string sButton)
        {
            Get<Button>(sButton).PerformClick();
        }

        static int DeadPort()
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int nPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            return nPort;
        }

        /// <summary>Another computer logs this user in to the presence server: one raw Login frame.</summary>
        void LogInElsewhere(string sId, string sPassword)
        {
            byte[] aBody = Encoding.UTF8.GetBytes("<SELDALIO><Request name=\"Login\" id=\"1\"><User id=\"" + sId + "\" password=\"" + sPassword + "\" key=\"\"/></Request></SELDALIO>");
            byte[] aFrame = new byte[57 + aBody.Length];
            aFrame[0] = 0x51;
            foreach (int[] aField in new int[][] { new[] { 1, 2, 2000 }, new[] { 9, 4, 201 }, new[] { 13, 4, 1 }, new[] { 17, 4, 1 }, new[] { 53, 4, aBody.Length } })
            {
                for (int i = 0; i < aField[1]; i++)
                {
                    aFrame[aField[0] + i] = (byte)(aField[2] >> (8 * (aField[1] - 1 - i)));
                }
            }
            Array.Copy(aBody, 0, aFrame, 57, aBody.Length);
            m_oElsewhere = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_oElsewhere.Connect(IPAddress.Loopback, m_oHarness.Server.PsPort);
            m_oElsewhere.Send(aFrame);
            ConsoleHarness.Pump(() => m_oHarness.Server.Execute("list").Contains("PS " + sId), 5000, sId + " logged in elsewhere");
        }

        [Fact]
        public void LoginShowsEachStepAndOpensMainWindowWithTheUsersTerminalAndLine()
        {
            m_oHarness = new ConsoleHarness();
            m_oHarness.StartLogin("attendant", "1234");
            List<string> oSteps = new List<string> { m_oHarness.LoginStatus };
            Label oStatus = Get<Label>("m_lbLoginStatus");
            oStatus.TextChanged += (s, e) => oSteps.Add(oStatus.Text);
            Assert.True(Get<Timer>("m_oLoginProgressTimer").Enabled, "progress animation");
            ConsoleHarness.Pump(() => m_oHarness.Login.DialogResult == DialogResult.OK, 15000, "login: " + m_oHarness.LoginStatus);
            Assert.Equal(new[] { Text("StringLogingOn"), Text("StringPSSucceedLogin"), Text("StringCMSucceedLogin") }, oSteps);

            FormMain oMain = new FormMain(m_oHarness.Manager, m_oHarness.LogView);
            m_oHarness.Main = oMain;
            m_oHarness.Manager.FormMain = oMain;
            oMain.Show();
            ConsoleHarness.Idle(300);
            Assert.Equal("Attendant console", ConsoleHarness.Field<Label>(oMain, "m_lbTerminalName").Text);
            Assert.Equal("2000", ConsoleHarness.Field<Label>(oMain, "m_lblAddress").Text);
        }

        [Fact]
        public void ChallengedUserAnswersWithMd5AndGetsIn()
        {
            m_oHarness = new ConsoleHarness();
            FormMain oMain = m_oHarness.LogInToMain("operator2", "5678");
            Assert.Equal("2001", ConsoleHarness.Field<Label>(oMain, "m_lblAddress").Text);
        }

        [Theory]
        [InlineData("attendant", "", false, "", "StringInputPassword")]
        [InlineData("nobody", "1234", false, "", "StringNotExitId")]
        [InlineData("attendant", "9999", false, "", "StringInvalidPassword")]
        [InlineData("lee", "lee", true, "", "StringExistUser")]
        [InlineData("attendant", "1234", false, "TotalPSCount", "StringConfigurePresenceServer")]
        [InlineData("attendant", "1234", false, "TotalCMCount", "StringConfigureCallManager")]
        public void MistakeOrRefusalShowsItsTextAndLeavesTheFieldsEditable(string sId, string sPassword, bool bLoggedInElsewhere, string sEmptyList, string sKey)
        {
            m_oHarness = new ConsoleHarness();
            if (sEmptyList != "")
            {
                WriteIni(Ini.Replace(sEmptyList + "=1", sEmptyList + "=0"));
            }
            if (bLoggedInElsewhere)
            {
                LogInElsewhere(sId, sPassword);
            }
            m_oHarness.StartLogin(sId, sPassword);
            ConsoleHarness.Pump(() => m_oHarness.LoginStatus == Text(sKey) && Get<TextBox>("m_tbxPassword").Enabled, 10000, sKey + ": " + m_oHarness.LoginStatus);
            Assert.False(Get<Timer>("m_oLoginProgressTimer").Enabled);
            Assert.Equal(Text("StringLogin"), Get<Label>("m_lbLogin").Text);
        }

        [Fact]
        public void CallManagerRefusalLeavesCancelThatLogsOutOfThePresenceServer()
        {
            m_oHarness = new ConsoleHarness();
            m_oHarness.StartLogin("kang", "kang");
            ConsoleHarness.Pump(() => m_oHarness.LoginStatus == Text("StringNotExistTerminal"), 10000, "no terminal: " + m_oHarness.LoginStatus);
            Assert.Equal(Text("StringLoginCancel"), Get<Label>("m_lbLogin").Text);
            Press("m_btnLogin");
            Assert.True(Get<TextBox>("m_tbxPassword").Enabled);
            ConsoleHarness.Pump(() => !m_oHarness.Server.Execute("list").Contains("PS kang"), 5000, "PS logout");
        }

        [Fact]
        public void CancelWhileWaitingForTheCallManagerLogsOutAndStopsTheRetry()
        {
            m_oHarness = new ConsoleHarness();
            WriteIni(Ini.Replace("TotalCMCount=1\r\nCM1_IP=127.0.0.1\r\nCM1_Port=" + m_oHarness.Server.CmPort,
                "TotalCMCount=2\r\nCM1_IP=127.0.0.1\r\nCM1_Port=" + DeadPort() + "\r\nCM2_IP=127.0.0.1\r\nCM2_Port=" + m_oHarness.Server.CmPort));
            m_oHarness.StartLogin("attendant", "1234");
            Timer oRetry = Get<Timer>("m_timerCMReconnect");
            ConsoleHarness.Pump(() => oRetry.Enabled, 10000, "call manager retry: " + m_oHarness.LoginStatus);
            Assert.Equal(Text("StringPSSucceedLogin"), m_oHarness.LoginStatus);

            Press("m_btnLogin");
            Assert.True(Get<TextBox>("m_tbxPassword").Enabled);
            Assert.Equal("", m_oHarness.LoginStatus);
            Assert.False(oRetry.Enabled, "the call manager retry would log in after the cancel");
            ConsoleHarness.Pump(() => !m_oHarness.Server.Execute("list").Contains("PS attendant"), 5000, "PS logout");
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SavedLoginIsWrittenToTheIniAndUsedOnTheNextStart(bool bSaveAndAuto)
        {
            m_oHarness = new ConsoleHarness("[User]\r\nPassword=old\r\nIsSavePassword=True\r\n");
            Open(m_oHarness.Manager);
            Get<TextBox>("m_tbxID").Text = "attendant";
            Get<TextBox>("m_tbxPassword").Text = "1234";
            Get<CheckBox>("m_ckbSavePassword").Checked = bSaveAndAuto;
            Get<CheckBox>("m_ckbAutoLogin").Checked = bSaveAndAuto;
            Press("m_btnLogin");
            ConsoleHarness.Pump(() => m_oHarness.Login.DialogResult == DialogResult.OK, 15000, "login: " + m_oHarness.LoginStatus);
            Assert.Contains("ID=attendant", Ini);
            Assert.Equal(bSaveAndAuto, Ini.Contains("Password=1234"));
            Assert.DoesNotContain("Password=old", Ini);
            SSCPCMSession.CloseSession();
            SSCPPSSession.CloseSession();

            AttendantConsoleInfoManager oNextStart = new AttendantConsoleInfoManager();
            oNextStart.LoadData();
            Open(oNextStart);
            Assert.Equal("attendant", Get<TextBox>("m_tbxID").Text);
            Assert.Equal(bSaveAndAuto ? "1234" : "", Get<TextBox>("m_tbxPassword").Text);
            Assert.Equal(bSaveAndAuto, Get<CheckBox>("m_ckbSavePassword").Checked);
            Assert.Equal(bSaveAndAuto, Get<Timer>("m_oTimerAutoLogin").Enabled);
            if (bSaveAndAuto)
            {
                ConsoleHarness.Pump(() => m_oHarness.Login.DialogResult == DialogResult.OK, 15000, "auto-login: " + m_oHarness.LoginStatus);
            }
        }

        [Fact]
        public void ConfigButtonOpensTheSettingsOnTheCallManagerTab()
        {
            m_oHarness = new ConsoleHarness();
            Open(m_oHarness.Manager);
            int nTab = -1;
            Timer oCloser = new Timer { Interval = 50 };
            oCloser.Tick += (s, e) =>
            {
                FormConfiguration oConfig = Application.OpenForms.OfType<FormConfiguration>().FirstOrDefault();
                if (oConfig != null && oConfig.Visible)
                {
                    oCloser.Stop();
                    nTab = ConsoleHarness.Field<TabControl>(oConfig, "m_tabConfigFeature").SelectedIndex;
                    oConfig.Close();
                }
            };
            oCloser.Start();
            Press("m_btnConfig");
            oCloser.Dispose();
            Assert.Equal((int)ConfigTabTypes.CallManager, nTab);
            Assert.Equal(DialogResult.None, m_oHarness.Login.DialogResult);
        }

        [Fact]
        public void CloseButtonEndsTheProgram()
        {
            m_oHarness = new ConsoleHarness();
            Open(m_oHarness.Manager);
            Press("m_btnClose");
            Assert.Equal(DialogResult.Abort, m_oHarness.Login.DialogResult);
            Assert.True(m_oHarness.Login.IsDisposed);
        }

        [Fact]
        public void F12ShowsTheLogWindowWhoseBoxesChooseWhatIsLoggedAndWritten()
        {
            m_oHarness = new ConsoleHarness();
            FormLogView oView = Trace.Listeners.OfType<LogTraceListener>().First().m_oFrmLogView;
            m_oHarness.Login = new FormLogin(m_oHarness.Manager, oView, false);
            m_oHarness.Login.Show();
            CheckBox oWrite = ConsoleHarness.Field<CheckBox>(oView, "m_ckbLogging"), oInfo = ConsoleHarness.Field<CheckBox>(oView, "m_ckbUIInfo");
            string sMark = Guid.NewGuid().ToString("N");
            try
            {
                ConsoleHarness.Call(m_oHarness.Login, "FormLogin_KeyDown", m_oHarness.Login, new KeyEventArgs(Keys.F12));
                Assert.True(oView.Visible);
                oWrite.Checked = true;
                Logger.Info("UI", sMark + " written");
                oWrite.Checked = false;
                Logger.Info("UI", sMark + " shown");
                oInfo.Checked = true;
                oInfo.Checked = false;
                Logger.Info("UI", sMark + " dropped");
                ConsoleHarness.Idle(100);
            }
            finally
            {
                oView.Visible = false;
                Logger.EnableInfo(true);
                Logger.EnableLogWrite(true);
            }
            string sView = ConsoleHarness.Field<RichTextBox>(oView, "m_rtbLog").Text;
            Assert.Contains(sMark + " written", sView);
            Assert.Contains(sMark + " shown", sView);
            Assert.DoesNotContain(sMark + " dropped", sView);
            string sLogFile = Path.Combine(Application.StartupPath, "Logs", "log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            using (StreamReader oReader = new StreamReader(new FileStream(sLogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string sFile = oReader.ReadToEnd();
                Assert.Contains(sMark + " written", sFile);
                Assert.DoesNotContain(sMark + " shown", sFile);
            }
        }

        [Fact]
        public void ReconnectTimersTryTheNextPresenceServerAndCallManager()
        {
            m_oHarness = new ConsoleHarness();
            WriteIni("[PresenceServer]\r\nTotalPSCount=2\r\nPS1_IP=127.0.0.1\r\nPS1_Port=" + DeadPort() + "\r\nPS2_IP=127.0.0.1\r\nPS2_Port=" + m_oHarness.Server.PsPort + "\r\n" +
                "[CallManagerServer]\r\nTotalCMCount=2\r\nCM1_IP=127.0.0.1\r\nCM1_Port=" + DeadPort() + "\r\nCM2_IP=127.0.0.1\r\nCM2_Port=" + m_oHarness.Server.CmPort + "\r\n");
            m_oHarness.StartLogin("attendant", "1234");
            Timer oPSRetry = Get<Timer>("m_timerPSReconnect"), oCMRetry = Get<Timer>("m_timerCMReconnect");
            bool bPSRetried = false, bCMRetried = false;
            ConsoleHarness.Pump(() =>
            {
                // the 15 s waits are shortened; the ticks are the program's own
                foreach (Timer oRetry in new[] { oPSRetry, oCMRetry })
                {
                    if (oRetry.Enabled && oRetry.Interval > 1500)
                    {
                        bPSRetried |= oRetry == oPSRetry;
                        bCMRetried |= oRetry == oCMRetry;
                        oRetry.Interval = 1500;
                    }
                }
                return m_oHarness.Login.DialogResult == DialogResult.OK;
            }, 20000, "failover login: " + m_oHarness.LoginStatus);
            Assert.True(bPSRetried && bCMRetried);
            Assert.Equal(m_oHarness.Server.PsPort, m_oHarness.Manager.getTryPresenceServer().PORT);
            Assert.Equal(m_oHarness.Server.CmPort, m_oHarness.Manager.getTryCallManagerServer().PORT);
        }

        [Fact]
        public void ForcedLogoutIsShownOnTheNextLoginWindowOnlyAndItsLoginKeepsTheServerLists()
        {
            m_oHarness = new ConsoleHarness();
            // Program.Main itself: the trial notice, then login and main window in turn; the first main
            // window is logged out from elsewhere, the second by File > Log out, the third login is closed.
            string sTrialCaption = null;
            List<string> oLoginStatus = new List<string>();
            List<Form> oBefore = Application.OpenForms.Cast<Form>().ToList();   // earlier tests' forms are not Program.Main's
            List<Form> oDone = new List<Form>(oBefore);
            DateTime oEnd = DateTime.Now.AddSeconds(60);
            // one log file: the harness's listener lets it go, Program.Main's own stays for the later tests
            foreach (LogTraceListener oOld in Trace.Listeners.OfType<LogTraceListener>().ToArray())
            {
                Trace.Listeners.Remove(oOld);
                ConsoleHarness.Field<StreamWriter>(oOld, "m_oOutputWriter").Close();
            }
            Timer oScript = new Timer { Interval = 100 };
            oScript.Tick += delegate
            {
                Form oForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !oDone.Contains(f));
                if (DateTime.Now > oEnd)
                {
                    // a step that did not come: Program.Main is ended, the asserts tell
                    Application.OpenForms.Cast<Form>().Where(f => !oBefore.Contains(f)).ToList().ForEach(f => f.Close());
                }
                else if (oForm != null && oForm.GetType().Name == "MessageBoxForm")
                {
                    sTrialCaption = sTrialCaption ?? oForm.Text;
                    oForm.Close();
                }
                else if (oForm is FormLogin)
                {
                    oDone.Add(oForm);
                    oLoginStatus.Add(ConsoleHarness.Field<Label>(oForm, "m_lbLoginStatus").Text);
                    ConsoleHarness.Field<TextBox>(oForm, "m_tbxID").Text = "attendant";
                    ConsoleHarness.Field<TextBox>(oForm, "m_tbxPassword").Text = "1234";
                    ConsoleHarness.Field<Button>(oForm, oLoginStatus.Count < 3 ? "m_btnLogin" : "m_btnClose").PerformClick();
                }
                else if (oForm is FormMain && ConsoleHarness.Field<bool>(oForm, "m_bIsLoginSessionComplete"))
                {
                    oDone.Add(oForm);
                    if (oLoginStatus.Count == 1)
                    {
                        LogInElsewhere("attendant", "1234");
                    }
                    else
                    {
                        ConsoleHarness.Field<MenuItem>(oForm, "m_miLogout").PerformClick();
                    }
                }
            };
            oScript.Start();
            try
            {
                typeof(FormMain).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                oScript.Dispose();
            }

            Assert.Equal(Text("StringTrialDateCaption"), sTrialCaption);
            Assert.Equal(3, oLoginStatus.Count);
            Assert.Equal(Text("StringLoginOtherComputer"), oLoginStatus[1]);
            Assert.NotEqual(Text("StringLoginOtherComputer"), oLoginStatus[2]);
            Assert.DoesNotContain("PS2_", Ini);
            Assert.DoesNotContain("CM2_", Ini);
        }
    }
}
