using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using XPTable.Models;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// The attendant's call jobs on the main window: service ready, the queue, answer, dial, soft keys,
    /// the call list, the line menu, transfer, park and keep-alive, against the stand-in call manager.
    /// </summary>
    public class CallTests : IDisposable
    {
        ConsoleHarness m_oHarness;
        FormMain m_oMain;

        FormMain Open(string sIniExtra = "", string sServerCommand = null)
        {
            m_oHarness = new ConsoleHarness(sIniExtra);
            if (sServerCommand != null)
            {
                m_oHarness.Server.Execute(sServerCommand);
            }
            m_oMain = m_oHarness.LogInToMain();
            ConsoleHarness.Pump(() => Get<Button>("m_btnF1").Text != "" && Get<TableModel>("m_oTableModelParkGroup").Rows.Count > 0
                && Get<bool>("m_bIsLoginSessionComplete"), 15000, "soft keys, park groups and directory");
            return m_oMain;
        }

        public void Dispose()
        {
            if (m_oHarness != null)
            {
                m_oHarness.Dispose();
            }
        }

        T Get<T>(string sName)
        {
            return ConsoleHarness.Field<T>(m_oMain, sName);
        }

        string List()
        {
            return m_oHarness.Server.Execute("list");
        }

        void WaitFor(string sText)
        {
            ConsoleHarness.Pump(() => List().Contains(sText), 10000, "server: " + sText + "\n" + List());
        }

        void Key(Keys eKey)
        {
            ConsoleHarness.Call(m_oMain, "FormMain_KeyUp", m_oMain, new KeyEventArgs(eKey));
        }

        void Ready()
        {
            Get<Button>("m_btnServiceReady").PerformClick();
            WaitFor("service-ready");
        }

        /// <summary>Rings the queue and waits for the queue row.</summary>
        void Ring(string sFrom)
        {
            int nRows = Get<TableModel>("m_oTableModelQueue").Rows.Count;
            m_oHarness.Server.Execute("ring " + sFrom);
            ConsoleHarness.Pump(() => Get<TableModel>("m_oTableModelQueue").Rows.Count > nRows, 10000, "queue row of " + sFrom);
        }

        string CallNodes()
        {
            StringBuilder oText = new StringBuilder();
            foreach (TreeNode oNode in Get<TreeView>("m_tvCallList").Nodes)
            {
                oText.Append(oNode.Text + ";");
            }
            return oText.ToString();
        }

        void WaitForNodes(string sText)
        {
            ConsoleHarness.Pump(() => CallNodes() == sText, 10000, "call list " + sText + ", not " + CallNodes());
        }

        /// <summary>Answers a call from the queue and waits until it talks.</summary>
        void Talk(string sFrom)
        {
            Ready();
            Ring(sFrom);
            Get<Button>("m_btnAnswer").PerformClick();
            WaitFor(sFrom + " connected 2000 connected");
            ConsoleHarness.Pump(() => CallNodes().StartsWith("Talk "), 10000, "talking call");
        }

        static Point RowPoint(Control oTable, int iRow)
        {
            for (int y = 0; y < oTable.Height; y++)
            {
                if ((int)ConsoleHarness.Call(oTable, "RowIndexAt", new Point(10, y)) == iRow)
                {
                    return new Point(10, y + 2);
                }
            }
            throw new InvalidOperationException("row " + iRow + " is not shown");
        }

        static void Click(Control oControl, Point oPoint, int nClicks)
        {
            ConsoleHarness.Call(oControl, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, nClicks, oPoint.X, oPoint.Y, 0));
            if (nClicks > 1)
            {
                ConsoleHarness.Call(oControl, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, nClicks, oPoint.X, oPoint.Y, 0));
            }
        }

        void ClickRow(string sTable, int iRow, int nClicks)
        {
            Control oTable = Get<Control>(sTable);
            Click(oTable, RowPoint(oTable, iRow), nClicks);
        }

        int SearchRow(string sNumber)
        {
            TableModel oModel = Get<TableModel>("m_oTableModelSearch");
            int iFound = -1;
            ConsoleHarness.Pump(() =>
            {
                for (iFound = oModel.Rows.Count - 1; iFound >= 0; iFound--)
                {
                    UserInfo oUser = oModel.Rows[iFound].Tag as UserInfo;
                    if (oUser != null && oUser.AddressList != null && oUser.AddressList.Count > 0 && ((AddressInfo)oUser.AddressList[0]).Address == sNumber)
                    {
                        return true;
                    }
                }
                return false;
            }, 10000, "directory row " + sNumber);
            return iFound;
        }

        /// <summary>Runs an action while a modal window opens; the handler acts on that window once it is shown.</summary>
        static void WithModal(Action oOpen, Func<Form, bool> oHandler)
        {
            bool bHandled = false;
            Timer oTimer = ConsoleHarness.WhenShown(f => f.Modal && oHandler(f), f => bHandled = true);
            oOpen();
            ConsoleHarness.Pump(() => bHandled, 10000, "modal window");
            oTimer.Dispose();
        }

        /// <summary>Drag data of a call node, as the call list's ItemDrag makes it.</summary>
        static DataObject CallDrag(int nCallId)
        {
            Type oType = typeof(FormMain).Assembly.GetType("SmartAttendantConsole.Data.CallNodeDragDropData");
            return new DataObject(new ArrayList { Activator.CreateInstance(oType, nCallId) });
        }

        static void Drop(Control oTarget, Point oClient, DataObject oData)
        {
            Point oScreen = oTarget.PointToScreen(oClient);
            ConsoleHarness.Call(oTarget, "OnDragDrop", new DragEventArgs(oData, 0, oScreen.X, oScreen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        int TalkingCallId()
        {
            TreeNode oNode = Get<TreeView>("m_tvCallList").Nodes[0];
            return ((SmartAttendantConsole.CallData.Call)oNode.Tag)._callId;
        }

        [Fact]
        public void ServiceReadyTogglesTheQueueAndTellsTheCallManager()
        {
            Open();
            Button oReady = Get<Button>("m_btnServiceReady");
            oReady.PerformClick();
            WaitFor("service-ready");
            Assert.True(Get<Button>("m_btnAnswer").Enabled);
            Assert.Equal(Color.White, Get<Control>("m_oTableQueue").BackColor);
            Assert.True(Get<ToolStripMenuItem>("m_tsmiTrayNotReady").Enabled);
            Assert.Equal("Service ready", Get<ToolTip>("m_oToolTip").GetToolTip(oReady));
            Ring("2101");

            oReady.PerformClick();
            ConsoleHarness.Pump(() => !List().Contains("service-ready"), 10000, "not ready");
            Assert.False(Get<Button>("m_btnAnswer").Enabled);
            Assert.Equal(0, Get<TableModel>("m_oTableModelQueue").Rows.Count);
            Assert.Equal("Service not ready", Get<ToolTip>("m_oToolTip").GetToolTip(oReady));
        }

        [Fact]
        public void QueueShowsCallsByTypeWithWaitStatusAndTooltip()
        {
            Open("[Attendant]\r\nIsUseAutoServiceReady=True\r\nQueueCallWaitNormalTime=1\r\nQueueCallWaitAlertTime=2\r\nQueueCallWaitWarningTime=3\r\n");
            WaitFor("service-ready");
            Ring("2101");
            Ring("0317771234 external");
            TableModel oQueue = Get<TableModel>("m_oTableModelQueue");
            Assert.Equal("Kim Minsu(2101)", oQueue.Rows[0].Cells[0].Text);
            Assert.Equal(QueueCallType.External, ((QueueCallItem)oQueue.Rows[1].Tag).CallType);

            ComboBox oFilter = Get<ComboBox>("m_cbQueueCallType");
            oFilter.SelectedIndex = (int)QueueViewType.External;
            Assert.Equal(1, oQueue.Rows.Count);
            Assert.Equal(" (0317771234)", oQueue.Rows[0].Cells[0].Text);
            oFilter.SelectedIndex = (int)QueueViewType.Internal;
            Assert.Equal(1, oQueue.Rows.Count);
            Assert.Equal("Kim Minsu(2101)", oQueue.Rows[0].Cells[0].Text);
            oFilter.SelectedIndex = (int)QueueViewType.All;
            Assert.Equal(2, oQueue.Rows.Count);

            // the status timer colours the row by the INI thresholds as the call waits
            QueueCallItem oItem = (QueueCallItem)oQueue.Rows[0].Tag;
            ConsoleHarness.Pump(() => oItem.CallStatus == QueueCallStatus.Warning, 10000, "warning status");

            Control oTable = Get<Control>("m_oTableQueue");
            Point oPoint = RowPoint(oTable, 0);
            ConsoleHarness.Call(oTable, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, oPoint.X, oPoint.Y, 0));
            Assert.StartsWith("Kim Minsu(2101)-Internal/", Get<ToolTip>("m_oToolTip").GetToolTip(oTable));
        }

        [Theory]
        [InlineData(5, QueueCallStatus.Normal)]
        [InlineData(6, QueueCallStatus.Alert)]
        [InlineData(12, QueueCallStatus.Alert)]
        [InlineData(15, QueueCallStatus.Warning)]
        public void WaitTimeGivesTheQueueStatusByTheThresholds(int nWait, QueueCallStatus eStatus)
        {
            AttendantConsoleInfoManager oManager = new AttendantConsoleInfoManager();
            oManager.QueueCallWaitNormalTime = 5;
            oManager.QueueCallWaitAlertTime = 10;
            oManager.QueueCallWaitWarningTime = 15;
            QueueCallListManager oQueue = new QueueCallListManager(oManager, new ImageList(), new ImageList(), new ImageList());
            Assert.Equal(eStatus, oQueue.GetWaitCallSatus(nWait));
            ParkGroupItem oPark = new ParkGroupItem(1, "Lobby");
            oPark.AttendantConsoleInfoManager = oManager;
            Assert.Equal(eStatus.ToString(), oPark.GetWaitCallSatus(nWait).ToString());
        }

        [Theory]
        [InlineData("button", "2101")]
        [InlineData("insert", "2101")]
        [InlineData("double-click", "2102")]
        [InlineData("selected", "2102")]
        public void AnswerPicksUpTheChosenElseTheLongestWaitingCall(string sHow, string sExpected)
        {
            Open();
            Ready();
            Ring("2101");
            Ring("2102");
            if (sHow == "insert")
            {
                Key(Keys.Insert);
            }
            else if (sHow == "double-click")
            {
                ClickRow("m_oTableQueue", 1, 2);
            }
            else
            {
                if (sHow == "selected")
                {
                    ClickRow("m_oTableQueue", 1, 1);
                }
                Get<Button>("m_btnAnswer").PerformClick();
            }
            WaitFor(sExpected + " connected 2000 connected");
            WaitForNodes("Talk " + (sExpected == "2101" ? "Kim Minsu[2101]" : "Lee Jiwon[2102]") + ";");
            Assert.NotNull(Get<Label>("m_lbCallTime").Tag);
        }

        [Fact]
        public void AnswerIsRefusedWhileTheLineHasACall()
        {
            Open();
            Talk("2101");
            Ring("2102");
            Get<Button>("m_btnAnswer").PerformClick();
            ConsoleHarness.Idle(500);
            Assert.Contains("in the queue: 2102", List());
        }

        [Fact]
        public void AutoAnswerTakesTheNextQueuedCallAfterTheWait()
        {
            Open("[Attendant]\r\nIsUseAutoServiceReady=True\r\nIsUseAutoAnswer=True\r\nAutoAnswerWaitTime=1\r\n");
            WaitFor("service-ready");
            Ring("2101");
            Ring("2102");
            Get<Button>("m_btnAnswer").PerformClick();
            WaitFor("2101 connected 2000 connected");
            m_oHarness.Server.Execute("hangup 2101");
            WaitFor("2102 connected 2000 connected");
        }

        [Fact]
        public void DialSendsTheTypedNumberAndTheHistoryPutsItBack()
        {
            Open();
            TextBox oNumber = Get<TextBox>("m_tbNumber");
            oNumber.Text = "21a0-1";
            Key(Keys.Return);
            Get<Button>("m_btnDial").PerformClick();
            WaitFor("2000 ringback 2101 ringing");
            WaitForNodes("Dial Kim Minsu[2101];");

            oNumber.Text = "";
            Get<Button>("m_btnDialList").PerformClick();
            ListBox oHistory = Get<ListBox>("m_lbDialList");
            Assert.True(oHistory.Visible);
            Assert.Equal("2101", oHistory.Items[0]);
            oHistory.SelectedIndex = 0;
            Click(oHistory, new Point(5, 5), 1);
            Assert.Equal("2101", oNumber.Text);
            Assert.False(oHistory.Visible);
        }

        [Fact]
        public void SoftKeysShowTheServersGroupAndPageWithF7()
        {
            // the no-call group gets eight keys: F1-F6 and the page button, then a second page
            Open("", "softkeys 0 2,3,4,5,6,1,7,8");
            Button oF1 = Get<Button>("m_btnF1");
            ConsoleHarness.Pump(() => oF1.Text == "Redial(F1)" && Get<ToolTip>("m_oToolTip").GetToolTip(oF1) == "Dial the last number again", 10000, "keys and descriptions");
            Assert.Equal("NewCall(F6)", Get<Button>("m_btnF6").Text);
            Assert.Equal(">>(F7)", Get<Button>("m_btnF7").Text);

            Key(Keys.F7);
            Assert.Equal("Hold(F1)", Get<Button>("m_btnF1").Text);
            Assert.Equal("Resume(F2)", Get<Button>("m_btnF2").Text);
            Assert.False(Get<Button>("m_btnF3").Visible);
            Key(Keys.F7);
            Assert.Equal("Redial(F1)", Get<Button>("m_btnF1").Text);
            Assert.DoesNotContain("\ncall ", "\n" + List());

            // F6 presses its own key (NewCall: the line goes off hook), not F4's (GPickup)
            Key(Keys.F6);
            WaitFor("2000 offhook");
        }

        [Fact]
        public void CallListFollowsHoldResumeAndEndWithTheBanner()
        {
            Open();
            Talk("2101");
            Key(Keys.F1);   // Hold
            WaitForNodes("Held Kim Minsu[2101];");
            Key(Keys.F1);   // Resume
            WaitForNodes("Talk Kim Minsu[2101];");
            Key(Keys.F2);   // EndCall
            WaitForNodes("");
            Assert.Null(Get<Label>("m_lbCallTime").Tag);

            Key(Keys.F4);   // GPickup with nothing parked: the phone's display text
            ConsoleHarness.Pump(() => Get<Label>("m_lblNotify").Text == "No parked call", 10000, "banner");
            Assert.True(Get<PictureBox>("m_pbxNotification").Visible);
        }

        [Fact]
        public void ConferenceShowsItsIndicatorsUntilItEnds()
        {
            Open("[Application]\r\nConferenceAccessCode=7000\r\n");
            ClickRow("m_oTableSearch", SearchRow("2101"), 1);
            ConsoleHarness.Call(m_oMain, "m_cmiPublicSearchConference_Click", m_oMain, EventArgs.Empty);
            WaitFor("2000 conference 2101 conference");
            PictureBox oPartyCount = Get<PictureBox>("m_pbAudioPartyCount");
            ConsoleHarness.Pump(() => oPartyCount.Visible, 10000, "party count indicator");
            ConsoleHarness.Pump(() => CallNodes().StartsWith("Conf "), 10000, "conference call");

            Key(Keys.F2);   // EndCall
            ConsoleHarness.Pump(() => !oPartyCount.Visible, 10000, "indicators hidden");
        }

        [Fact]
        public void ChoosingALineChecksItInTheLineMenuOnly()
        {
            Open();
            ContextMenuStrip oLines = Get<ContextMenuStrip>("m_cmsAddress");
            ToolStripMenuItem oSecond = (ToolStripMenuItem)oLines.Items[1];
            ConsoleHarness.Call(m_oMain, "m_cmiAddress_Click", oSecond, EventArgs.Empty);
            Assert.Equal("2009", Get<Label>("m_lblAddress").Text);
            Assert.True(oSecond.Checked);
            Assert.False(((ToolStripMenuItem)oLines.Items[0]).Checked);
            Assert.True(((ToolStripMenuItem)Get<ContextMenuStrip>("m_cmsTerminal").Items[0]).Checked);
        }

        [Theory]
        [InlineData("one result")]
        [InlineData("selected")]
        [InlineData("double-click")]
        [InlineData("dialog ok")]
        [InlineData("dialog enter")]
        [InlineData("dialog cancel")]
        public void TransferSendsTheTalkingCallToTheSearchResult(string sHow)
        {
            Open();
            Talk("2101");
            if (sHow == "one result")
            {
                Get<TextBox>("m_tbLastName").Text = "Lee";
                TableModel oModel = Get<TableModel>("m_oTableModelSearch");
                ConsoleHarness.Pump(() => oModel.Rows.Count == 1 && oModel.Rows[0].Tag is UserInfo, 10000, "one search result");
                Get<Button>("m_btnSearchTransfer").PerformClick();
            }
            else if (sHow == "selected")
            {
                ClickRow("m_oTableSearch", SearchRow("2102"), 1);
                Get<Button>("m_btnSearchTransfer").PerformClick();
            }
            else if (sHow == "double-click")
            {
                ClickRow("m_oTableSearch", SearchRow("2102"), 1);
                ClickRow("m_oTableSearch", SearchRow("2102"), 2);
            }
            else
            {
                SearchRow("2102");
                WithModal(() => Key(Keys.Home), oForm =>
                {
                    if (!(oForm is FormTransfer))
                    {
                        return false;
                    }
                    ConsoleHarness.Field<TextBox>(oForm, "m_tbxValue").Text = "2102";
                    if (sHow == "dialog enter")
                    {
                        ConsoleHarness.Call(oForm, "OnKeyPress", new KeyPressEventArgs('\r'));
                    }
                    else
                    {
                        ConsoleHarness.Field<Button>(oForm, sHow == "dialog ok" ? "m_btnOk" : "m_btnCancel").PerformClick();
                    }
                    return true;
                });
            }
            if (sHow == "dialog cancel")
            {
                ConsoleHarness.Idle(500);
                Assert.Contains("2101 connected 2000 connected", List());
                return;
            }
            WaitFor("2101 ringback 2102 ringing");
            WaitForNodes("");
            ConsoleHarness.Pump(() => Get<Label>("m_lblNotify").Text == "Transferred to 2102", 10000, "banner");
        }

        [Fact]
        public void TransferWithoutATalkingCallShowsItsMessage()
        {
            Open();
            Talk("2101");
            Key(Keys.F1);   // Hold
            WaitForNodes("Held Kim Minsu[2101];");
            string sCaption = null;
            WithModal(() => Get<Button>("m_btnSearchTransfer").PerformClick(), oForm =>
            {
                sCaption = oForm.Text;
                oForm.Close();
                return true;
            });
            Assert.Equal("Transfer", sCaption);
            Assert.Contains("2101 connected 2000 hold", List());
        }

        [Theory]
        [InlineData("search")]
        [InlineData("tile")]
        [InlineData("park")]
        public void DroppingTheCallTransfersOrParksIt(string sTarget)
        {
            Open();
            Talk("2101");
            DataObject oDrag = CallDrag(TalkingCallId());
            if (sTarget == "search")
            {
                Control oTable = Get<Control>("m_oTableSearch");
                Drop(oTable, RowPoint(oTable, SearchRow("2102")), oDrag);
            }
            else if (sTarget == "tile")
            {
                UserInfo oUser = (UserInfo)Get<TableModel>("m_oTableModelSearch").Rows[SearchRow("2102")].Tag;
                MonitoringItem oTile = new MonitoringItem(oUser, "g", Get<ImageList>("m_ImgListMStatus"), Get<ImageList>("m_ImgListMCallType"),
                    Get<ImageList>("m_ImgListMPhoneType"), Get<ImageList>("m_ImgListMonitoringStatusFocused"), Get<ImageList>("m_ImgListMonitoringStatus"));
                Drop(oTile, new Point(5, 5), oDrag);
            }
            else
            {
                Control oTable = Get<Control>("m_oTableParkGroup");
                Drop(oTable, RowPoint(oTable, 0), oDrag);
                WaitFor("parked in group 1: 2101");
                WaitForNodes("");
                ConsoleHarness.Pump(() => Get<TableModel>("m_oTableModelParkGroup").Rows[0].Cells[1].Text == "0/1", 10000, "parked call count");
                ClickRow("m_oTableParkGroup", 0, 1);
                TableModel oParked = Get<TableModel>("m_oTableModelParkCall");
                ConsoleHarness.Pump(() => oParked.Rows.Count == 1, 10000, "parked call row");
                Assert.Equal(" Lobby", Get<Label>("m_lblParkGroupName").Text);

                ClickRow("m_oTableParkCall", 0, 2);
                WaitFor("2101 connected 2000 connected");
                WaitForNodes("Talk Kim Minsu[2101];");
                // the same call parked again is listed again
                Drop(oTable, RowPoint(oTable, 0), CallDrag(TalkingCallId()));
                ConsoleHarness.Pump(() => oParked.Rows.Count == 1, 10000, "parked again");
                return;
            }
            WaitFor("2101 ringback 2102 ringing");
        }

        [Fact]
        public void KeepAliveGoesOutAtThePeriodOfTheCallManagerLogin()
        {
            Open();
            Timer oTimer = Get<Timer>("m_oKeepAliveTimer");
            Assert.True(oTimer.Enabled);
            Assert.Equal(m_oHarness.Manager.KeepAliveTime, oTimer.Interval);
            Assert.Equal(42000, oTimer.Interval);

            StringWriter oTrace = new StringWriter();
            TextWriter oSync = TextWriter.Synchronized(oTrace);
            m_oHarness.Server.Output = oSync;
            m_oHarness.Server.Execute("trace");
            oTimer.Interval = 100;
            ConsoleHarness.Pump(() => { lock (oSync) { return oTrace.ToString().Contains(" <- 10 "); } }, 10000, "KeepAlive at the server");
        }
    }
}
