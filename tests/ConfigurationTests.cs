using System;
using System.IO;
using System.Windows.Forms;
using Messir.Windows.Forms;
using SmartAttendantConsole.Data;
using StandIn;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// The settings dialog (FormConfiguration) and the server editor (FormConfigServer) against the
    /// stand-in servers: what the tabs save is read back from SmartAttendantConsole.ini, what the
    /// dialog sends from the stand-in's line and user data.
    /// </summary>
    public class ConfigurationTests
    {
        static Exception s_oScriptError;

        static T F<T>(object oObject, string sName)
        {
            return ConsoleHarness.Field<T>(oObject, sName);
        }

        /// <summary>Runs oAction on the next shown form that matches, from a timer (so also inside a
        /// modal loop). An exception closes that form and is kept for Rethrow.</summary>
        static void WhenShown(Func<Form, bool> oMatch, Action<Form> oAction)
        {
            ConsoleHarness.WhenShown(oMatch, f =>
            {
                try
                {
                    oAction(f);
                }
                catch (Exception e)
                {
                    s_oScriptError = e;
                    f.Close();
                }
            });
        }

        static void Rethrow()
        {
            Exception oError = s_oScriptError;
            s_oScriptError = null;
            if (oError != null)
            {
                throw new Exception("in a dialog", oError);
            }
        }

        /// <summary>Closes the next message box and gives its text.</summary>
        static Func<string> AnswerMessageBox()
        {
            string sText = null;
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f => { sText = F<string>(f, "msgbox_text"); f.Close(); });
            return () => sText;
        }

        /// <summary>Opens the dialog as its callers do, on their tab, and closes it after oTest even when
        /// that fails.</summary>
        static void WithDialog(ConsoleHarness oHarness, ConfigTabTypes enTab, Action<FormConfiguration> oTest)
        {
            FormConfiguration oForm = new FormConfiguration(oHarness.Manager);
            oForm.SelectTab(enTab);
            oForm.Show();
            try
            {
                oTest(oForm);
            }
            finally
            {
                if (!oForm.IsDisposed)
                {
                    oForm.Close();
                }
            }
        }

        static string Ini()
        {
            return File.ReadAllText(ConsoleHarness.StartupFile("SmartAttendantConsole.ini"));
        }

        static LineSettings Line(ConsoleHarness oHarness, string sNumber)
        {
            return F<StandInData>(oHarness.Server, "m_oData").m_oLines[sNumber];
        }

        /// <summary>Right-click on a row of a server table, as a user picks it for the menu.</summary>
        static void RightClick(XPTable.Models.Table oTable, int nRow)
        {
            System.Drawing.Rectangle rc = (System.Drawing.Rectangle)ConsoleHarness.Call(oTable, "CellBounds", nRow, 0);
            ConsoleHarness.Call(oTable, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, rc.X + 2, rc.Y + 2, 0));
        }

        /// <summary>Fills the server editor that the next menu item opens, and presses OK.</summary>
        static void EditServer(ToolStripMenuItem oItem, string sIP, int nPort)
        {
            WhenShown(f => f is FormConfigServer, f =>
            {
                F<TextBox>(f, "m_tbServerIP").Text = sIP;
                F<TextBox>(f, "m_tbPort").Text = nPort.ToString();
                F<Button>(f, "m_btnOk").PerformClick();
            });
            oItem.PerformClick();
            Rethrow();
        }

        [Fact]
        public void TabStripButtonShowsItsPage()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                WithDialog(oHarness, ConfigTabTypes.Privacy, oForm =>
                {
                    // one button a branch, each after another page
                    string[] aButtons = { "m_tabGeneral", "m_tabCall", "m_tabAttendant", "m_tabMonitoring", "m_tabPrivacy", "m_tabCallManager", "m_tabPresenceServer" };
                    for (int i = 0; i < aButtons.Length; i++)
                    {
                        ConsoleHarness.Call(F<TabStrip>(oForm, "m_tabMenu"), "OnItemClicked", new ToolStripItemClickedEventArgs(F<TabStripButton>(oForm, aButtons[i])));
                        Assert.Equal(i, F<TabControl>(oForm, "m_tabConfigFeature").SelectedIndex);
                    }
                });
            }
        }

        [Fact]
        public void OpenersShowTheTabTheyAskFor()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                int nLoginTab = -1, nToolbarTab = -1, nTrayTab = -1;
                oHarness.Login = new FormLogin(oHarness.Manager, oHarness.LogView, false);
                oHarness.Login.Show();
                WhenShown(f => f is FormConfiguration && f.Modal, f => { nLoginTab = F<TabControl>(f, "m_tabConfigFeature").SelectedIndex; f.Close(); });
                F<Button>(oHarness.Login, "m_btnConfig").PerformClick();
                oHarness.Login.Close();

                oHarness.LogInToMain();
                WhenShown(f => f is FormConfiguration && f.Modal, f => { nToolbarTab = F<TabControl>(f, "m_tabConfigFeature").SelectedIndex; f.Close(); });
                F<Button>(oHarness.Main, "m_btnConfiguration").PerformClick();
                WhenShown(f => f is FormConfiguration && f.Modal, f => { nTrayTab = F<TabControl>(f, "m_tabConfigFeature").SelectedIndex; f.Close(); });
                F<ToolStripMenuItem>(oHarness.Main, "m_tsmiTrayConfig").PerformClick();
                Rethrow();

                Assert.Equal((int)ConfigTabTypes.CallManager, nLoginTab);
                Assert.Equal((int)ConfigTabTypes.General, nToolbarTab);
                Assert.Equal((int)ConfigTabTypes.General, nTrayTab);
            }
        }

        [Fact]
        public void GeneralSettingsAreSavedAndAppliedToTheMainWindow()
        {
            const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";
            bool bHadRunKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RUN_KEY) != null;
            using (ConsoleHarness oHarness = new ConsoleHarness("[Application]\r\nIsAutoStart=False\r\n"))
            {
                try
                {
                    // from the login screen: transparency previewed, auto start and auto login
                    WithDialog(oHarness, ConfigTabTypes.General, oForm =>
                    {
                        ConsoleHarness.Call(F<Control>(oForm, "m_trbMacAlphaBlend"), "OnKeyDown", new KeyEventArgs(Keys.Home));
                        Assert.Equal(20 / 60.0, oForm.Opacity, 2);
                        F<CheckBox>(oForm, "m_ckAutoStart").Checked = true;
                        F<CheckBox>(oForm, "m_ckAutoLogin").Checked = true;
                        F<Button>(oForm, "m_btnOk").PerformClick();
                        Assert.True(oForm.IsDisposed);
                    });
                    Assert.Contains("AlphaBlend=0", Ini());
                    Assert.Contains("IsAutoLogin=True", Ini());
                    Assert.Contains("IsAutoStart=True", Ini());
                    Assert.Equal(Application.ExecutablePath, Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RUN_KEY).GetValue("SmartAttendantConsole"));

                    // the next main window takes the transparency; always on top applies at once
                    oHarness.LogInToMain();
                    Assert.Equal(20 / 60.0, oHarness.Main.Opacity, 2);
                    WithDialog(oHarness, ConfigTabTypes.General, oForm =>
                    {
                        F<CheckBox>(oForm, "m_ckAlwaysTop").Checked = true;
                        F<Button>(oForm, "m_btnOk").PerformClick();
                    });
                    Assert.True(oHarness.Main.TopMost);
                    Assert.Contains("IsAlwaysTop=True", Ini());
                }
                finally
                {
                    if (bHadRunKey)
                    {
                        Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RUN_KEY).DeleteValue("SmartAttendantConsole", false);
                    }
                    else
                    {
                        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(RUN_KEY, false);
                    }
                }
            }
        }

        [Fact]
        public void LanguageChangeShowsTheRestartMessageAndEndsTheSession()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                Func<string> oMessage = null;
                try
                {
                    WhenShown(f => f is FormConfiguration && f.Modal, f =>
                    {
                        F<CheckBox>(f, "m_ckLanguage").Checked = true;
                        F<ComboBox>(f, "m_cbLanguage").SelectedIndex = 1;
                        oMessage = AnswerMessageBox();
                        F<Button>(f, "m_btnOk").PerformClick();
                    });
                    F<Button>(oHarness.Main, "m_btnConfiguration").PerformClick();
                    Rethrow();
                }
                finally
                {
                    GlobalizationManager.InitInstance();
                }

                Assert.Equal("The new language is used after the program restarts.", oMessage());
                Assert.Equal(DialogResult.Abort, oHarness.Main.DialogResult);
                AttendantConsoleInfoManager oSaved = new AttendantConsoleInfoManager();
                oSaved.LoadData();
                Assert.True(oSaved.IsSelectLanguage);
                Assert.Equal("ko-KR", oSaved.SelectLanguage);
            }
        }

        [Fact]
        public void CallTabReadsAndSendsEachLinesForwardingAndCallWaiting()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                Line(oHarness, "2000").m_aForward[1] = "2101";
                Line(oHarness, "2000").m_aForwardOn[1] = true;
                Line(oHarness, "2009").m_bCallWaiting = false;
                oHarness.LogInToMain();

                WithDialog(oHarness, ConfigTabTypes.Call, oForm =>
                {
                    ConsoleHarness.Pump(() => F<ComboBox>(oForm, "m_cbxAddress").SelectedIndex == 0, 5000, "the lines' settings");
                    Assert.True(F<CheckBox>(oForm, "m_ckForwardAll").Checked);
                    Assert.Equal("2101", F<TextBox>(oForm, "m_tbForwardAll").Text);
                    F<TextBox>(oForm, "m_tbForwardAll").Text = "2102";

                    F<ComboBox>(oForm, "m_cbxAddress").SelectedIndex = 1;
                    Assert.False(F<CheckBox>(oForm, "m_ckCallWaiting").Checked);
                    F<CheckBox>(oForm, "m_ckCallWaiting").Checked = true;
                    F<CheckBox>(oForm, "m_ckForwardBusy").Checked = true;
                    F<CheckBox>(oForm, "m_ckForwardBusyVMail").Checked = true;
                    F<TextBox>(oForm, "m_tbExternalPrefix").Text = "9";
                    F<TextBox>(oForm, "m_tbConferenceAccessCode").Text = "88";

                    F<Button>(oForm, "m_btnOk").PerformClick();
                    ConsoleHarness.Pump(() => oForm.IsDisposed && Line(oHarness, "2009").m_aForwardOn[2] && Line(oHarness, "2009").m_bCallWaiting, 5000, "the replies");
                });
                Assert.Equal("2102", Line(oHarness, "2000").m_aForward[1]);
                Assert.True(Line(oHarness, "2009").m_bCallWaiting);
                Assert.True(Line(oHarness, "2009").m_aForwardVmail[2]);
                Assert.Contains("ExternalPrefix=9", Ini());
                Assert.Contains("ConferenceAccessCode=88", Ini());
            }
        }

        [Theory]
        [InlineData(0, "2000")]
        [InlineData(1, "2009")]
        public void CallWaitingChangeAloneKeepsTheDialogOpenUntilItsReply(int nLine, string sLine)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                WithDialog(oHarness, ConfigTabTypes.Call, oForm =>
                {
                    ConsoleHarness.Pump(() => F<ComboBox>(oForm, "m_cbxAddress").SelectedIndex == 0, 5000, "the lines' settings");
                    F<ComboBox>(oForm, "m_cbxAddress").SelectedIndex = nLine;
                    F<CheckBox>(oForm, "m_ckCallWaiting").Checked = false;
                    // the stand-in answers no request while its lock is held
                    lock (ConsoleHarness.Field<object>(oHarness.Server, "m_oLock"))
                    {
                        F<Button>(oForm, "m_btnOk").PerformClick();
                        Assert.False(oForm.IsDisposed);
                    }
                    ConsoleHarness.Pump(() => oForm.IsDisposed, 5000, "the reply");
                    Assert.Equal(0, F<int>(oForm, "m_nRequestCount"));
                });
                Assert.False(Line(oHarness, sLine).m_bCallWaiting);
            }
        }

        [Fact]
        public void LinesAreReadBeforeTheDialogIsShownAndAtEachOpening()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                for (int i = 0; i < 2; i++)
                {
                    FormConfiguration oForm = new FormConfiguration(oHarness.Manager);
                    try
                    {
                        ConsoleHarness.Pump(() => F<ComboBox>(oForm, "m_cbxAddress").SelectedIndex == 0, 5000, "the lines' settings, opening " + i);
                    }
                    finally
                    {
                        oForm.Show();
                        F<Button>(oForm, "m_btnCancel").PerformClick();
                    }
                }
            }
        }

        [Theory]
        [InlineData("m_udQueueWait", "Normal", 60, 60, 70, 90)]
        [InlineData("m_udQueueWait", "Alert", 30, 20, 30, 90)]
        [InlineData("m_udQueueWait", "Alert", 90, 30, 90, 100)]
        [InlineData("m_udQueueWait", "Warning", 60, 30, 50, 60)]
        [InlineData("m_udMonitoringBusy", "Normal", 70, 70, 80, 90)]
        [InlineData("m_udQueueWait", "Normal", 400, 380, 390, 400)]
        [InlineData("m_udMonitoringBusy", "Alert", 400, 30, 390, 400)]
        public void QueueWaitAndMonitoringBusyThresholdsStayInOrder(string sGroup, string sField, int nValue, int nNormal, int nAlert, int nWarning)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                WithDialog(oHarness, ConfigTabTypes.Attendant, oForm =>
                {
                    // as a typed value, held to the box's Maximum
                    NumericUpDown oBox = F<NumericUpDown>(oForm, sGroup + sField);
                    oBox.Value = Math.Min(nValue, oBox.Maximum);
                    Assert.Equal(new decimal[] { nNormal, nAlert, nWarning }, new decimal[] { F<NumericUpDown>(oForm, sGroup + "Normal").Value,
                        F<NumericUpDown>(oForm, sGroup + "Alert").Value, F<NumericUpDown>(oForm, sGroup + "Warning").Value });
                });
            }
        }

        [Fact]
        public void AttendantAndMonitoringSettingsAreSavedAndCancelSavesNothing()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                WithDialog(oHarness, ConfigTabTypes.Attendant, oForm =>
                {
                    F<CheckBox>(oForm, "m_ckbAutoServiceReady").Checked = true;
                    F<CheckBox>(oForm, "m_ckbAutoAnswer").Checked = true;
                    F<NumericUpDown>(oForm, "m_udAnswerTime").Value = 15;
                    F<CheckBox>(oForm, "m_ckbAutoMonitoring").Checked = true;
                    F<NumericUpDown>(oForm, "m_udMonitoringBusyWarning").Value = 120;
                    F<NumericUpDown>(oForm, "m_udMonitoringBusyAlert").Value = 80;
                    F<NumericUpDown>(oForm, "m_udMonitoringBusyNormal").Value = 40;
                    F<Button>(oForm, "m_btnOk").PerformClick();
                });
                string sIni = Ini();
                foreach (string sLine in new string[] { "IsUseAutoServiceReady=True", "IsUseAutoAnswer=True", "AutoAnswerWaitTime=15",
                    "IsAutoMonitoringRun=True", "MonitoringCallBusyNormalTime=40", "MonitoringCallBusyAlertTime=80", "MonitoringCallBusyWarningTime=120" })
                {
                    Assert.Contains(sLine, sIni);
                }

                WithDialog(oHarness, ConfigTabTypes.Attendant, oForm =>
                {
                    F<NumericUpDown>(oForm, "m_udAnswerTime").Value = 20;
                    F<Button>(oForm, "m_btnCancel").PerformClick();
                    Assert.True(oForm.IsDisposed);
                });
                Assert.Equal(sIni, Ini());
            }
        }

        static void TypePasswords(FormConfiguration oForm, params string[] aValues)
        {
            string[] aBoxes = { "m_tbCurrentLoginPassword", "m_tbNewLoginPassword", "m_tbConfirmLoginPassword",
                "m_tbCurrentVoiceMailPassword", "m_tbNewVoiceMailPassword", "m_tbConfirmVoiceMailPassword" };
            for (int i = 0; i < aBoxes.Length; i++)
            {
                F<TextBox>(oForm, aBoxes[i]).Text = aValues[i];
            }
        }

        [Fact]
        public void PasswordsAreChangedOnTheCallManager()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness("[User]\r\nIsSavePassword=True\r\n"))
            {
                oHarness.LogInToMain();
                WithDialog(oHarness, ConfigTabTypes.Privacy, oForm =>
                {
                    TypePasswords(oForm, "1234", "4321", "4321", "0000", "5555", "5555");
                    // as under a debugger: a handle used off the form's thread throws
                    Control.CheckForIllegalCrossThreadCalls = true;
                    try
                    {
                        F<Button>(oForm, "m_btnOk").PerformClick();
                        ConsoleHarness.Pump(() => oForm.IsDisposed, 5000, "the password replies");
                    }
                    finally
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                    }
                });
                User oUser = F<StandInData>(oHarness.Server, "m_oData").FindUser("attendant");
                Assert.Equal("4321", oUser.m_sPassword);
                Assert.Equal("5555", oUser.m_sVmPassword);
                Assert.Contains("Password=4321", Ini());
            }
        }

        [Theory]
        [InlineData("9999", "4321", "4321", "", "", "", "The current password does not match.")]
        [InlineData("1234", "4321", "4322", "", "", "", "The new password and its confirmation do not match.")]
        [InlineData("", "", "", "", "5555", "5555", "Enter the voice mail password.")]
        [InlineData("", "", "", "0000", "5555", "5556", "The new voice mail password and its confirmation do not match.")]
        public void PasswordMistakesAreRefusedBeforeSending(string sCurrent, string sNew, string sConfirm, string sVmCurrent, string sVmNew, string sVmConfirm, string sMessage)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                WithDialog(oHarness, ConfigTabTypes.Privacy, oForm =>
                {
                    TypePasswords(oForm, sCurrent, sNew, sConfirm, sVmCurrent, sVmNew, sVmConfirm);
                    Func<string> oMessage = AnswerMessageBox();
                    F<Button>(oForm, "m_btnOk").PerformClick();
                    Rethrow();
                    ConsoleHarness.Idle(300);
                    Assert.Equal(sMessage, oMessage());
                    Assert.False(oForm.IsDisposed);
                });
                User oUser = F<StandInData>(oHarness.Server, "m_oData").FindUser("attendant");
                Assert.Equal(new string[] { "1234", "0000" }, new string[] { oUser.m_sPassword, oUser.m_sVmPassword });
            }
        }

        [Fact]
        public void ServerListsAreEditedThroughTheMenusAndUsedAtTheNextLogin()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                StandInServer oOther = new StandInServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin-data.xml"));
                oOther.Output = null;
                oOther.Start(0, 0);
                try
                {
                    WithDialog(oHarness, ConfigTabTypes.CallManager, oForm =>
                    {
                        XPTable.Models.Table oCM = F<XPTable.Models.Table>(oForm, "m_oTableCallManager");
                        EditServer(F<ToolStripMenuItem>(oForm, "m_tsmiCMAdd"), "127.0.0.1", oOther.CmPort);
                        Assert.Equal(2, oCM.TableModel.Rows.Count);
                        RightClick(oCM, 0);
                        F<ToolStripMenuItem>(oForm, "m_tsmiCMRemove").PerformClick();
                        Assert.Equal(oOther.CmPort.ToString(), oCM.TableModel.Rows[0].Cells[1].Text);

                        oForm.SelectTab(ConfigTabTypes.PresenceServer);
                        XPTable.Models.Table oPS = F<XPTable.Models.Table>(oForm, "m_oTablePresenceServer");
                        RightClick(oPS, 0);
                        EditServer(F<ToolStripMenuItem>(oForm, "m_tsmiPSModify"), "127.0.0.1", oOther.PsPort);
                        Assert.Equal(oOther.PsPort.ToString(), oPS.TableModel.Rows[0].Cells[1].Text);
                        F<Button>(oForm, "m_btnOk").PerformClick();
                    });
                    Assert.Contains("TotalCMCount=1", Ini());
                    Assert.Contains("CM1_Port=" + oOther.CmPort, Ini());
                    Assert.Contains("PS1_Port=" + oOther.PsPort, Ini());

                    oHarness.LogInToMain();
                    Assert.Contains("CM attendant", oOther.Execute("list"));
                    Assert.Contains("PS attendant", oOther.Execute("list"));
                }
                finally
                {
                    oOther.Stop();
                }
            }
        }

        [Theory]
        [InlineData("", "5061", "Enter the server IP address.")]
        [InlineData("127.0.0.1", "", "Enter the port.")]
        [InlineData("127.0.0.1", "70x1", "The port is not valid.")]
        public void ServerEditorKeepsAWarnedEntryOpen(string sIP, string sPort, string sMessage)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                WithDialog(oHarness, ConfigTabTypes.CallManager, oForm =>
                {
                    Func<string> oMessage = null;
                    DialogResult enAfterWarning = DialogResult.Ignore;
                    WhenShown(f => f is FormConfigServer, f =>
                    {
                        F<TextBox>(f, "m_tbServerIP").Text = sIP;
                        F<TextBox>(f, "m_tbPort").Text = sPort;
                        oMessage = AnswerMessageBox();
                        F<Button>(f, "m_btnOk").PerformClick();
                        enAfterWarning = f.DialogResult;
                        F<Button>(f, "m_btnCancel").PerformClick();
                    });
                    F<Button>(oForm, "m_btnCMAdd").PerformClick();
                    Rethrow();

                    Assert.Equal(sMessage, oMessage());
                    Assert.Equal(DialogResult.None, enAfterWarning);
                    Assert.Equal(1, F<XPTable.Models.Table>(oForm, "m_oTableCallManager").TableModel.Rows.Count);
                });
            }
        }
    }
}
