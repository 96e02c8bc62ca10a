using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// Runs the console's own forms against the stand-in servers, started on free loopback ports, the way
    /// Program.Main joins them: settings from SmartAttendantConsole.ini next to the running program,
    /// FormLogin, then FormMain.
    /// </summary>
    public class ConsoleHarness : IDisposable
    {
        public readonly StandInServer Server;
        public readonly AttendantConsoleInfoManager Manager = new AttendantConsoleInfoManager();
        public readonly FormLogView LogView = new FormLogView();
        public FormLogin Login;
        public FormMain Main;
        static LogTraceListener s_oTrace;

        public static string StartupFile(string sName)
        {
            return Path.Combine(Application.StartupPath, sName);
        }

        /// <param name="sIniExtra">more INI lines, appended after the server lists</param>
        public ConsoleHarness(string sIniExtra = "")
        {
            if (s_oTrace == null)
            {
                s_oTrace = new LogTraceListener(LogView);
                System.Diagnostics.Trace.Listeners.Add(s_oTrace);
                System.Diagnostics.Trace.AutoFlush = true;
                Logger.EnableLogWrite(true);
            }
            foreach (string sFile in new string[] { "SmartAttendantConsole.ini", "FavoriteList.xml", "PublicIntraAddress.xml",
                "ExtraPrivateAddress.xml", "ExternalPrefixList.xml", "MonitoringInfo.xml" })
            {
                File.Delete(StartupFile(sFile));
            }
            Server = new StandInServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin-data.xml"));
            Server.Output = Environment.GetEnvironmentVariable("STANDIN_TRACE") == null ? null : Console.Out;
            Server.Start(0, 0);
            WriteIni(sIniExtra);
            Manager.LoadData();
        }

        public void WriteIni(string sExtra)
        {
            File.WriteAllText(StartupFile("SmartAttendantConsole.ini"),
                "[PresenceServer]\r\nTotalPSCount=1\r\nPS1_IP=127.0.0.1\r\nPS1_Port=" + Server.PsPort + "\r\n" +
                "[CallManagerServer]\r\nTotalCMCount=1\r\nCM1_IP=127.0.0.1\r\nCM1_Port=" + Server.CmPort + "\r\n" + sExtra);
        }

        /// <summary>Runs the message loop until the condition holds; fails after the time-out.</summary>
        public static void Pump(Func<bool> oCondition, int nTimeoutMs = 15000, string sWhat = "condition")
        {
            DateTime oEnd = DateTime.Now.AddMilliseconds(nTimeoutMs);
            while (!oCondition())
            {
                Assert.True(DateTime.Now < oEnd, "timed out waiting for " + sWhat);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Runs oAction on the next shown form that matches; a timer also runs inside a modal loop.</summary>
        public static Timer WhenShown(Func<Form, bool> oMatch, Action<Form> oAction)
        {
            Timer oTimer = new Timer();
            oTimer.Interval = 50;
            oTimer.Tick += delegate
            {
                foreach (Form oForm in Application.OpenForms)
                {
                    if (oForm.Visible && oMatch(oForm))
                    {
                        oTimer.Dispose();
                        oAction(oForm);
                        return;
                    }
                }
            };
            oTimer.Start();
            return oTimer;
        }

        /// <summary>Lets the message loop run for a while.</summary>
        public static void Idle(int nMs)
        {
            DateTime oEnd = DateTime.Now.AddMilliseconds(nMs);
            while (DateTime.Now < oEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Field<T>(object oObject, string sName)
        {
            return (T)oObject.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oObject);
        }

        public static object Call(object oObject, string sName, params object[] aArgs)
        {
            return oObject.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(oObject, aArgs);
        }

        /// <summary>Opens the login window and presses Login with the given ID and password.</summary>
        public FormLogin StartLogin(string sId, string sPassword)
        {
            Login = new FormLogin(Manager, LogView, false);
            Login.Show();
            Field<TextBox>(Login, "m_tbxID").Text = sId;
            Field<TextBox>(Login, "m_tbxPassword").Text = sPassword;
            Field<Button>(Login, "m_btnLogin").PerformClick();
            return Login;
        }

        public string LoginStatus
        {
            get { return Field<Label>(Login, "m_lbLoginStatus").Text; }
        }

        /// <summary>Logs in as the given user and opens the main window as Program.Main does.</summary>
        public FormMain LogInToMain(string sId = "attendant", string sPassword = "1234")
        {
            StartLogin(sId, sPassword);
            Pump(() => Login.DialogResult == DialogResult.OK, 15000, "login: " + LoginStatus);
            Main = new FormMain(Manager, LogView);
            Manager.FormMain = Main;
            Main.Show();
            // The directory and the cached phone book load on the session's thread; wait for their end.
            Pump(() => Field<bool>(Main, "m_bIsLoginSessionComplete"), 15000, "the directory");
            Idle(300);
            return Main;
        }

        public void Dispose()
        {
            if (Main != null && !Main.IsDisposed)
            {
                Main.Dispose();
            }
            if (Login != null && !Login.IsDisposed)
            {
                Login.Dispose();
            }
            // the requests' retry timers run in the native stand-in: none may fire after the test domain is gone
            lock (SSCPCMSession.m_oTransaction.SyncObject)
            {
                foreach (uint nKey in new ArrayList(TransactionTable.transactionTable.Keys))
                {
                    SSCPCMSession.m_oTransaction.removeTransaction(nKey);
                }
            }
            lock (SSCPPSSession.m_oTransaction.SyncObject)
            {
                foreach (uint nKey in new ArrayList(PSTransactionTable.m_oTransactionTable.Keys))
                {
                    SSCPPSSession.m_oTransaction.removeTransaction(nKey);
                }
            }
            SSCPCMSession.CloseSession();
            SSCPPSSession.CloseSession();
            Server.Stop();
            Idle(200);
            if (Main != null)
            {
                // a reconnect that the session thread posted before the disposal must not fire in a later test
                Field<Timer>(Main, "m_timerPSReconnect").Enabled = false;
                Field<Timer>(Main, "m_timerCMReconnect").Enabled = false;
            }
        }
    }
}
