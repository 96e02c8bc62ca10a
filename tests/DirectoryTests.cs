using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using XPTable.Events;
using XPTable.Models;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    /// <summary>Mouse input on the console's tables, as a user gives it.</summary>
    static class UserInput
    {
        /// <summary>Presses a mouse button on a row of the table (clicks 2: a double click).</summary>
        public static void PressRow(Table oTable, int nRow, MouseButtons eButton, int nClicks = 1)
        {
            PressAt(oTable, RowPoint(oTable, nRow), eButton, nClicks);
        }

        public static void PressAt(Table oTable, Point oPoint, MouseButtons eButton, int nClicks)
        {
            typeof(Table).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(oTable, new object[] { new MouseEventArgs(eButton, nClicks, oPoint.X, oPoint.Y, 0) });
        }

        public static Point RowPoint(Table oTable, int nRow)
        {
            for (int y = 0; y < oTable.Height; y++)
            {
                if (oTable.RowIndexAt(new Point(5, y)) == nRow)
                {
                    return new Point(5, y + 2);
                }
            }
            throw new InvalidOperationException("row " + nRow + " is not shown");
        }

        public static int RowOf(TableModel oModel, Func<Row, bool> oMatch)
        {
            for (int i = 0; i < oModel.Rows.Count; i++)
            {
                if (oMatch(oModel.Rows[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Last names of the search rows, top to bottom.</summary>
        public static string LastNames(TableModel oModel)
        {
            return string.Join(",", Enumerable.Range(0, oModel.Rows.Count).Select(i => ((UserInfo)oModel.Rows[i].Tag).LastName));
        }

        /// <summary>Does oAction on the next form of type T that opens (a modal dialog), on the UI thread.</summary>
        public static void OnNextForm<T>(Action<T> oAction) where T : Form
        {
            if (oAction == null)
            {
                return;
            }
            ConsoleHarness.WhenShown(f => f is T, f => oAction((T)f));
        }

        /// <summary>Closes the next message box that opens; returns a holder of its caption.</summary>
        public static string[] OnNextMessageBox()
        {
            string[] aText = new string[1];
            ConsoleHarness.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => { aText[0] = f.Text; f.Close(); });
            return aText;
        }
    }

    public class DirectoryTests
    {
        const int LAST_NAME = 6, JOB_TITLE = 8;

        static TableModel Search(FormMain oMain)
        {
            return ConsoleHarness.Field<TableModel>(oMain, "m_oTableModelSearch");
        }

        static FormMain LogIn(ConsoleHarness oHarness)
        {
            FormMain oMain = oHarness.LogInToMain();
            ConsoleHarness.Pump(() => Search(oMain).Rows.Count == 8 && ConsoleHarness.Field<Button>(oMain, "m_btnRefreshDirectory").Enabled, 15000, "the directory");
            return oMain;
        }

        [Fact]
        public void DirectoryLoadedAfterLoginIsCachedAndRefreshReusesTheCache()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                FormMain oMain = LogIn(oHarness);
                Assert.Equal("Choi,Han,Jung,Kang,Kim,Lee,Park,Seo", UserInput.LastNames(Search(oMain)));

                // the version is unchanged, so Refresh reads the rows back from the local file
                string sCache = ConsoleHarness.StartupFile("PublicIntraAddress.xml");
                File.WriteAllText(sCache, File.ReadAllText(sCache).Replace("t=\"Sales manager\"", "t=\"Cached title\""));
                ConsoleHarness.Field<Button>(oMain, "m_btnRefreshDirectory").PerformClick();
                ConsoleHarness.Pump(() => Search(oMain).Rows.Count == 8 && ConsoleHarness.Field<Button>(oMain, "m_btnRefreshDirectory").Enabled, 15000, "the cached directory");

                int nKim = UserInput.RowOf(Search(oMain), r => r.Cells[LAST_NAME].Text == "Kim");
                Assert.Equal("Cached title", Search(oMain).Rows[nKim].Cells[JOB_TITLE].Text);
            }
        }

        [Fact]
        public void DirectoryChangeLightsRefreshAndRefreshLoadsEachUserOnce()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                FormMain oMain = LogIn(oHarness);
                Button oRefresh = ConsoleHarness.Field<Button>(oMain, "m_btnRefreshDirectory");
                uint nVersion = oHarness.Manager.IntraPublicVersion;

                oHarness.Server.Execute("adduser yoon pw Support Yoon Sera 2204");
                ConsoleHarness.Pump(() => oRefresh.BackgroundImage == ConsoleHarness.Field<Bitmap>(oMain, "m_bmpRefreshDirectoryNew_normal"), 5000, "the lit refresh button");

                oRefresh.PerformClick();
                ConsoleHarness.Pump(() => Search(oMain).Rows.Count >= 9 && oRefresh.Enabled, 15000, "the new directory");
                ConsoleHarness.Idle(1500);

                Assert.Equal("Choi,Han,Jung,Kang,Kim,Lee,Park,Seo,Yoon", UserInput.LastNames(Search(oMain)));
                Assert.Equal(1, File.ReadAllText(ConsoleHarness.StartupFile("PublicIntraAddress.xml")).Split(new[] { "<Response" }, StringSplitOptions.None).Length - 1);
                Assert.Equal(nVersion + 1, oHarness.Manager.IntraPublicVersion);
                Assert.Same(ConsoleHarness.Field<Bitmap>(oMain, "m_bmpRefreshDirectory_normal"), oRefresh.BackgroundImage);
            }
        }

        [Theory]
        [InlineData("m_tbLastName", "K", "Kang,Kim")]
        [InlineData("m_tbLastName", "Lee J", "Lee")]
        [InlineData("m_tbFirstName", "Ji", "Lee,Seo")]
        [InlineData("m_tbPhoneNumber", "210", "Kim,Lee,Park")]
        [InlineData("m_tbDepartment", "Sup", "Choi,Jung,Kang")]
        [InlineData("m_tbLastName", "kim", "")]
        public void TypingInASearchBoxFiltersTheDirectory(string sBox, string sText, string sLastNames)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                FormMain oMain = LogIn(oHarness);
                Timer oTimer = ConsoleHarness.Field<Timer>(oMain, "m_oSearchTimer");

                ConsoleHarness.Field<TextBox>(oMain, sBox).Text = sText;
                Assert.True(oTimer.Enabled);
                ConsoleHarness.Pump(() => !oTimer.Enabled, 3000, "the search timer");

                Assert.Equal(sLastNames, UserInput.LastNames(Search(oMain)));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ClearEmptiesTheSearchBoxesAndLeavesTheDialNumber(bool bButton)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                FormMain oMain = LogIn(oHarness);
                string[] aBoxes = { "m_tbLastName", "m_tbFirstName", "m_tbPhoneNumber", "m_tbDepartment" };
                foreach (string sBox in aBoxes)
                {
                    ConsoleHarness.Field<TextBox>(oMain, sBox).Text = "2";
                }
                ConsoleHarness.Field<TextBox>(oMain, "m_tbNumber").Text = "555";

                if (bButton)
                {
                    ConsoleHarness.Field<Button>(oMain, "m_btnSearchClear").PerformClick();
                }
                else
                {
                    ConsoleHarness.Call(oMain, "FormMain_KeyUp", oMain, new KeyEventArgs(Keys.Delete));
                }
                ConsoleHarness.Pump(() => !ConsoleHarness.Field<Timer>(oMain, "m_oSearchTimer").Enabled, 3000, "the search timer");

                Assert.All(aBoxes, sBox => Assert.Equal("", ConsoleHarness.Field<TextBox>(oMain, sBox).Text));
                Assert.Equal("555", ConsoleHarness.Field<TextBox>(oMain, "m_tbNumber").Text);
                Assert.Equal(8, Search(oMain).Rows.Count);
            }
        }

        [Fact]
        public void PresenceChangesOnTheServerShowInTheRowTooltip()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                FormMain oMain = LogIn(oHarness);
                Table oTable = ConsoleHarness.Field<Table>(oMain, "m_oTableSearch");
                int nKim = UserInput.RowOf(Search(oMain), r => r.Cells[LAST_NAME].Text == "Kim");
                UserInfo oKim = (UserInfo)Search(oMain).Rows[nKim].Tag;
                Func<string> fnTooltip = delegate
                {
                    ConsoleHarness.Call(oMain, "m_oTableSearch_CellMouseEnter", oTable, new CellMouseEventArgs(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0), nKim, 4, Rectangle.Empty));
                    return ConsoleHarness.Field<ToolTip>(oMain, "m_oToolTip").GetToolTip(oTable);
                };

                oHarness.Server.Execute("status kim Away");
                ConsoleHarness.Pump(() => oKim.DisplayStatus == UserStatus.Away, 5000, "Away");
                Assert.Equal("Kim Minsu[Away]-2101", fnTooltip());

                oHarness.Server.Execute("call 2101 2102");
                oHarness.Server.Execute("answer 2102");
                ConsoleHarness.Pump(() => oKim.DisplayStatus == UserStatus.CallBusy, 5000, "on a call");
                Assert.StartsWith("Kim Minsu[On a call]-JiwonLee(2102)-", fnTooltip());

                oHarness.Server.Execute("hangup 2101");
                ConsoleHarness.Pump(() => oKim.DisplayStatus != UserStatus.CallBusy, 5000, "the end of the call");
                Assert.Equal("Kim Minsu[Away]-2101", fnTooltip());
            }
        }

        [Theory]
        [InlineData("Kim", "m_cmiPublicSearchCall", "True", "2000 ringback 2101 ringing")]
        [InlineData("Kim", "m_cmiPublicSearchCallToMobile", "True", "2000 ringback 901021010001 ringing")]
        [InlineData("Kim", "m_cmiPublicSearchCallToHome", "True", "2000 ringback 9025552101 ringing")]
        [InlineData("Kim", "m_cmiPublicSearchCallToMobile", "False", "2000 ringback 01021010001 ringing")]
        [InlineData("Kim,Lee", "m_cmiPublicSearchConference", "True", "2000 conference 2101 conference 2102 conference")]
        public void RightClickMenuCallsTheSelectedUsers(string sUsers, string sItem, string sUsePrefix, string sCall)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness("[Application]\r\nIsUseExternalPrefix=" + sUsePrefix + "\r\nExternalPrefix=9\r\nConferenceAccessCode=7000\r\n"))
            {
                FormMain oMain = LogIn(oHarness);
                Table oTable = ConsoleHarness.Field<Table>(oMain, "m_oTableSearch");
                foreach (string sUser in sUsers.Split(','))
                {
                    int nRow = UserInput.RowOf(Search(oMain), r => r.Cells[LAST_NAME].Text == sUser);
                    if (Search(oMain).Selections.SelectedItems.Length == 0)
                    {
                        UserInput.PressRow(oTable, nRow, MouseButtons.Left);
                    }
                    else
                    {
                        ConsoleHarness.Field<System.Collections.Generic.List<Row>>(Search(oMain).Selections, "m_alRows").Add(Search(oMain).Rows[nRow]);
                    }
                    UserInput.PressRow(oTable, nRow, MouseButtons.Right);
                }
                Assert.Same(ConsoleHarness.Field<ContextMenu>(oMain, "m_cmPublicSearch"), oTable.ContextMenu);
                ConsoleHarness.Call(oMain, "m_cmPublicSearch_Popup", oTable.ContextMenu, EventArgs.Empty);

                MenuItem oItem = ConsoleHarness.Field<MenuItem>(oMain, sItem);
                Assert.True(oItem.Enabled);
                (oItem.MenuItems.Count > 0 ? oItem.MenuItems[0] : oItem).PerformClick();

                ConsoleHarness.Pump(() => oHarness.Server.Execute("list").Contains(sCall), 5000, sCall);
            }
        }

        [Theory]
        [InlineData("m_cmiPublicSearchCallToMobile", "IsUseExternalPrefix=True\r\nExternalPrefix=\r\n", "External Prefix")]
        [InlineData("m_cmiPublicSearchConference", "ConferenceAccessCode=\r\n", "Conference Access Code")]
        public void MissingPrefixOrAccessCodeWarnsAndOpensTheCallSettings(string sItem, string sIni, string sMessage)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness("[Application]\r\n" + sIni))
            {
                FormMain oMain = LogIn(oHarness);
                Table oTable = ConsoleHarness.Field<Table>(oMain, "m_oTableSearch");
                int nKim = UserInput.RowOf(Search(oMain), r => r.Cells[LAST_NAME].Text == "Kim");
                UserInput.PressRow(oTable, nKim, MouseButtons.Right);

                string[] aBox = UserInput.OnNextMessageBox();
                string sTab = null;
                UserInput.OnNextForm<FormConfiguration>(delegate (FormConfiguration oConfig)
                {
                    sTab = ConsoleHarness.Field<TabControl>(oConfig, "m_tabConfigFeature").SelectedTab.Name;
                    oConfig.Close();
                });
                ConsoleHarness.Field<MenuItem>(oMain, sItem).PerformClick();

                Assert.Equal(sMessage, aBox[0]);
                Assert.Equal("m_tpPhone", sTab);
                Assert.DoesNotContain("ringback", oHarness.Server.Execute("list"));
            }
        }
    }
}
