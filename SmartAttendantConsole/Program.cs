/*
 * Starts the attendant console by enforcing a 31-day trial window recorded in the registry,
 * allowing a single running instance, and then alternating a login form and the main form in a
 * loop until the user quits. The first launch stores the current time in ticks, and later launches
 * read that value back. A second instance brings the existing window forward and exits. Each loop
 * pass reloads the manager's data and culture, so a logout ending in Retry or Ignore returns to a
 * fresh login.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;

using Microsoft.Win32;
using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set by an Ignore result from the main form (a forced logout) for the next login pass;
            // a Retry result (a normal logout) clears it again.
            bool bIgnoreOptionMonitoring = false;

            RegistryManager oRegistryManager = new RegistryManager();
            ResourceManager resMgr = null;
            resMgr = new ResourceManager("SmartAttendantConsole.MultiLanguage.FormLogin",
                             typeof(FormLogin).Assembly);
            GlobalizationManager.InitInstance();

            string strTrialDate = oRegistryManager.GetTrialDateRegistryValue();
            long lTrialDate = 0;
            // A null value means no start time has been recorded yet, so the current ticks become
            // the trial start.
            if(null == strTrialDate)
            {
                DateTime oNowDate = System.DateTime.Now;
                lTrialDate = oNowDate.Ticks;
                oRegistryManager.CreateTrailRegistryKey(lTrialDate.ToString());
            }
            else
            {
                lTrialDate = System.Convert.ToInt64(strTrialDate);
            }

            DateTime dTrialDate = new DateTime(lTrialDate);
            // A recorded start later than the current clock is treated as expired, so setting the
            // system clock back before the start does not pass the check.
            if(dTrialDate.Ticks > System.DateTime.Now.Ticks)
            {
                MessageBox.Show(resMgr.GetString("StringTrialExpired", GlobalizationManager.GetCultureInfo()), 
                                resMgr.GetString("StringTrialExpiredCaption", GlobalizationManager.GetCultureInfo()),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }                

            dTrialDate = dTrialDate.AddDays(31);
            TimeSpan tsResult = dTrialDate - System.DateTime.Now;

            // TimeSpan.Days truncates toward zero: 5.5 days remaining shows 5, while 0.9 days
            // gives 0 and falls into the expired branch.
            if(tsResult.Days > 0)
            {
                MessageBox.Show(tsResult.Days + resMgr.GetString("StringTrialDate", GlobalizationManager.GetCultureInfo()),
                           resMgr.GetString("StringTrialDateCaption", GlobalizationManager.GetCultureInfo()),
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(resMgr.GetString("StringTrialExpired", GlobalizationManager.GetCultureInfo()), 
                                resMgr.GetString("StringTrialExpiredCaption", GlobalizationManager.GetCultureInfo()),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }                
                

            bool ret;

            Mutex mutex;
            // ret is true only when this process created and now owns the named mutex; false means
            // another instance already holds it.
            mutex = new Mutex(true, "APAttendantConsole",out ret);
            if (ret == false)
            {
                // The running instance is found by its window title, then restored and raised to
                // the foreground; if no such window exists, this process simply exits.
                IntPtr hwd = Win32.FindWindow(null, "Smart Attendant Console");
                if(hwd != IntPtr.Zero)
                {
                    Win32.ShowWindow(hwd, Win32.SW_RESTORE);
                    Win32.ShowWindow(hwd, Win32.SW_SHOWNORMAL);
                    Win32.BringWindowToTop(hwd);
                    Win32.SetForegroundWindow(hwd);
                }

                return;
            }

            SmartAttendantConsole.Data.AttendantConsoleInfoManager manager = new SmartAttendantConsole.Data.AttendantConsoleInfoManager();
            FormLogView formLogView = new FormLogView();
            formLogView.Visible = false;
            // Trace output is sent to the hidden log view form and flushed on every write.
            System.Diagnostics.Trace.Listeners.Add(new LogTraceListener(formLogView));
            System.Diagnostics.Trace.AutoFlush = true;
            while(true)
            {
                // Data and culture are reloaded on every pass, so each login starts from freshly
                // loaded settings and the chosen language.
                manager.LoadData();

                System.Diagnostics.Trace.WriteLine("==== CurrentCulture: " + Thread.CurrentThread.CurrentCulture.EnglishName);
                System.Diagnostics.Trace.WriteLine("==== CurrentCulture: " + Thread.CurrentThread.CurrentCulture.Name);

                GlobalizationManager.InitInstance();
                if(manager.IsSelectLanguage)
                {
                    GlobalizationManager.SetCultureInfo(manager.SelectLanguage);
                }

                FormLogin formLogin = new FormLogin(manager, formLogView, bIgnoreOptionMonitoring);
                FormMain formMain = new FormMain(manager, formLogView);
                // The manager receives the new main form before the assignment below, so assigning
                // AlwaysTop its own value runs its setter with this form already attached.
                manager.FormMain = formMain;   
             
                manager.AlwaysTop = manager.AlwaysTop;

                Application.Run(formLogin);

                // Abort from the login form ends the program here.
                if(formLogin.DialogResult == DialogResult.Abort)
                {
                    return;
                }

                Application.Run(formMain);

                // Retry and Ignore both go back to a new login, and any other result leaves the
                // loop.
                DialogResult ret1 = formMain.DialogResult;
                if(ret1 == DialogResult.Retry)
                {
                    bIgnoreOptionMonitoring = false;
                    continue;
                }
                else if(ret1 == DialogResult.Ignore)
                {
                    bIgnoreOptionMonitoring = true;
                    continue;
                }
                else
                {
                    break;
                }
            }

            mutex.ReleaseMutex();
        }
    }
}
