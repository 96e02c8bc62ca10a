using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using XPTable.Models;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// Conferences on the stand-in call manager: starting one from the directory, the participant window,
    /// the layout picker, the conference rooms and the server's add-party prompt.
    /// </summary>
    public class ConferenceTests : IDisposable
    {
        ConsoleHarness m_oHarness;
        FormMain m_oMain;
        TextWriter m_oTrace;
        readonly StringWriter m_oTraceText = new StringWriter();
        readonly List<int> m_oReplies = new List<int>();
        readonly List<Exception> m_oPaintFaults = new List<Exception>();

        public void Dispose()
        {
            SessionCMEventManager.SessionEvent -= RecordReply;
            Application.ThreadException -= RecordFault;
            if (m_oHarness != null)
            {
                m_oHarness.Dispose();
            }
        }

        void RecordReply(int nCmd, int nCmdType, uint nTarget, object oRequestMsg, object oArg)
        {
            if (nCmdType == 1)
            {
                lock (m_oReplies)
                {
                    m_oReplies.Add(nCmd);
                }
            }
        }

        void RecordFault(object oSender, ThreadExceptionEventArgs e)
        {
            m_oPaintFaults.Add(e.Exception);
        }

        /// <summary>Logs in with conference access code 7000 (room "Board room"), tracing the server's frames.</summary>
        void Open()
        {
            m_oHarness = new ConsoleHarness("[Application]\r\nConferenceAccessCode=7000\r\n");
            m_oTrace = TextWriter.Synchronized(m_oTraceText);
            m_oHarness.Server.Output = m_oTrace;
            m_oHarness.Server.Execute("trace");
            Application.ThreadException += RecordFault;
            SessionCMEventManager.SessionEvent += RecordReply;
            m_oMain = m_oHarness.LogInToMain();
            TableModel oDirectory = Get<TableModel>("m_oTableModelSearch");
            ConsoleHarness.Pump(() => oDirectory.Rows.Count > 1 && SoftKey("NewCall") != null, 15000, "directory and soft keys");
        }

        T Get<T>(string sName)
        {
            return ConsoleHarness.Field<T>(m_oMain, sName);
        }

        void WaitFor(string sText)
        {
            ConsoleHarness.Pump(() => m_oHarness.Server.Execute("list").Contains(sText), 10000, "server: " + sText + "\n" + m_oHarness.Server.Execute("list"));
        }

        string Trace
        {
            get
            {
                lock (m_oTrace)
                {
                    return m_oTraceText.ToString();
                }
            }
        }

        Button SoftKey(string sName)
        {
            return new[] { "m_btnF1", "m_btnF2", "m_btnF3", "m_btnF4" }.Select(s => Get<Button>(s)).FirstOrDefault(b => b.Visible && b.Text.StartsWith(sName + "("));
        }

        /// <summary>Chooses directory users by number and presses the directory menu's Conference item.</summary>
        void StartConference(params string[] aNumbers)
        {
            TableModel oModel = Get<TableModel>("m_oTableModelSearch");
            List<Row> oSelected = ConsoleHarness.Field<List<Row>>(oModel.Selections, "m_alRows");
            for (int i = 0; i < oModel.Rows.Count; i++)
            {
                UserInfo oUser = oModel.Rows[i].Tag as UserInfo;
                if (oUser != null && oUser.AddressList.Count > 0 && aNumbers.Contains(((AddressInfo)oUser.AddressList[0]).Address))
                {
                    oSelected.Add(oModel.Rows[i]);
                }
            }
            ConsoleHarness.Call(m_oMain, "m_cmiPublicSearchConference_Click", m_oMain, EventArgs.Empty);
            WaitFor("2000 conference " + string.Join(" conference ", aNumbers) + " conference");
            ConsoleHarness.Pump(() => SoftKey("Parties") != null, 10000, "conference soft keys");
        }

        /// <summary>
        /// Runs the script on the form of type T that oOpen makes the program show, then closes it. The
        /// script runs from a timer, so it also runs inside a modal form's message loop.
        /// </summary>
        static T RunOn<T>(Action oOpen, Action<T> oScript) where T : Form
        {
            T oSeen = null;
            Exception oFailure = null;
            using (ConsoleHarness.WhenShown(f => f is T, f =>
            {
                oSeen = (T)f;
                try
                {
                    oScript(oSeen);
                }
                catch (Exception ex)
                {
                    oFailure = ex;
                }
                if (!oSeen.IsDisposed)
                {
                    oSeen.Close();
                }
            }))
            {
                oOpen();
                ConsoleHarness.Pump(() => oSeen != null && (oSeen.IsDisposed || !oSeen.Visible), 20000, typeof(T).Name);
            }
            if (oFailure != null)
            {
                ExceptionDispatchInfo.Capture(oFailure).Throw();
            }
            return oSeen;
        }

        static Point CellPoint(Control oTable, int iRow, int iColumn)
        {
            for (int y = 0; y < oTable.Height; y++)
            {
                if ((int)ConsoleHarness.Call(oTable, "RowIndexAt", new Point(1, y)) == iRow)
                {
                    for (int x = 0; x < oTable.Width; x++)
                    {
                        if ((int)ConsoleHarness.Call(oTable, "ColumnIndexAt", x) == iColumn)
                        {
                            return new Point(x + 2, y + 2);
                        }
                    }
                }
            }
            throw new InvalidOperationException("cell " + iRow + "," + iColumn + " is not shown");
        }

        static void ClickCell(Control oTable, int iRow, int iColumn)
        {
            Point oPoint = CellPoint(oTable, iRow, iColumn);
            ConsoleHarness.Call(oTable, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, oPoint.X, oPoint.Y, 0));
        }

        /// <summary>Picks a cell of a shown image popup with the mouse.</summary>
        static void PickCell(ImageListPopup oPopup, int nItem)
        {
            ConsoleHarness.Pump(() => oPopup.Visible, 5000, "image popup");
            int nColumns = ConsoleHarness.Field<int>(oPopup, "_nColumns");
            int nWidth = ConsoleHarness.Field<int>(oPopup, "_nItemWidth"), nHeight = ConsoleHarness.Field<int>(oPopup, "_nItemHeight");
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (nItem % nColumns) * nWidth + nWidth / 2, (nItem / nColumns) * nHeight + nHeight / 2, 0);
            ConsoleHarness.Call(oPopup, "OnMouseMove", e);
            ConsoleHarness.Call(oPopup, "OnMouseUp", e);
        }

        static PartyItem Party(TableModel oModel, string sAddress)
        {
            for (int i = 0; i < oModel.Rows.Count; i++)
            {
                if (((PartyItem)oModel.Rows[i].Tag).Address == sAddress)
                {
                    return (PartyItem)oModel.Rows[i].Tag;
                }
            }
            return null;
        }

        static int RowOf(TableModel oModel, string sAddress)
        {
            for (int i = 0; i < oModel.Rows.Count; i++)
            {
                if (((PartyItem)oModel.Rows[i].Tag).Address == sAddress)
                {
                    return i;
                }
            }
            return -1;
        }

        [Fact]
        public void DirectoryConferenceStartsTheRoomWithTheSelectedUsersAndShowsTheConferenceCall()
        {
            Open();
            StartConference("2201", "2101", "2102");
            Assert.Contains("<Participant address=\"7000\" /><Participant address=\"2201\" /><Participant address=\"2101\" /><Participant address=\"2102\" />", Trace);
            ConsoleHarness.Pump(() => Get<TreeView>("m_tvCallList").Nodes.Count == 1, 10000, "call list");
            Assert.StartsWith("Conf ", Get<TreeView>("m_tvCallList").Nodes[0].Text);
        }

        /// <summary>
        /// Column 0 is the user class popup, column 7 the layout position popup; -1 a button. The reply
        /// handler updates Kim's shown row; the server's participant change then reloads the list.
        /// </summary>
        [Theory]
        [InlineData("m_btnFloor", -1, 0, 67)]
        [InlineData("m_btnRemove", -1, 0, 37)]
        [InlineData("m_btnAudio", -1, 0, 66)]
        [InlineData("m_btnVideo", -1, 0, 66)]
        [InlineData("", 0, 4, 65)]
        [InlineData("", 7, 0, 64)]
        public void PartiesKeyOpensTheParticipantsWhoseActionsAreAnsweredOnTheirRow(string sButton, int iColumn, int nItem, int nReply)
        {
            Open();
            StartConference("2201", "2101", "2102");
            Row oShown = null;
            PartyItem oReloaded = null;
            int nRows = 0;
            RunOn<ParticipantFrm>(() => SoftKey("Parties").PerformClick(), oFrm =>
            {
                XPTable.Models.Table oTable = ConsoleHarness.Field<XPTable.Models.Table>(oFrm, "m_oTableParty");
                ConsoleHarness.Pump(() => oTable.TableModel.Rows.Count == 4, 10000, "participant rows");
                oShown = oTable.TableModel.Rows[RowOf(oTable.TableModel, "2101")];
                ClickCell(oTable, RowOf(oTable.TableModel, "2101"), iColumn < 0 ? 2 : iColumn);
                Assert.True(ConsoleHarness.Field<Button>(oFrm, "m_btnFloor").Enabled, "the chair manages the conference");
                if (sButton != "")
                {
                    ConsoleHarness.Field<Button>(oFrm, sButton).PerformClick();
                }
                else
                {
                    PickCell(ConsoleHarness.Field<ImageListPopup>(oFrm, iColumn == 0 ? "m_oImageListUserClassPopup" : "m_oImageListLayoutPositionPopup"), nItem);
                }
                ConsoleHarness.Pump(() => m_oReplies.Contains(nReply), 10000, "reply " + nReply);
                ConsoleHarness.Pump(() => RowOf(oTable.TableModel, "2101") < 0 || oTable.TableModel.Rows[RowOf(oTable.TableModel, "2101")] != oShown, 10000, "list reloaded");
                oReloaded = Party(oTable.TableModel, "2101");
                nRows = oTable.TableModel.Rows.Count;
            });
            Assert.Empty(m_oPaintFaults);
            PartyItem oParty = (PartyItem)oShown.Tag;
            switch (nReply)
            {
                case 37:
                    Assert.Null(oReloaded);
                    Assert.Equal(3, nRows);
                    break;
                case 67:
                    Assert.NotNull(oShown.Cells[1].Image);
                    Assert.True(oParty.IsFloor);
                    Assert.True(oReloaded.IsFloor);
                    break;
                case 66:
                    bool bAudio = sButton == "m_btnAudio";
                    Assert.Equal(new[] { bAudio, !bAudio, bAudio, !bAudio }, new[] { oParty.IsAudioMute, oParty.IsVideoMute, oReloaded.IsAudioMute, oReloaded.IsVideoMute });
                    break;
                case 65:
                    Assert.Equal("Audience", oShown.Cells[0].Text);
                    Assert.Equal(ConferenceUserClassType.UserClass_Audience, oReloaded.UserClassType);
                    break;
                case 64:
                    Assert.Equal(new[] { 0, 0 }, new[] { oParty.LayoutPosition, oReloaded.LayoutPosition });
                    break;
            }
        }

        [Fact]
        public void PickingThePartysCurrentClassSendsNothing()
        {
            Open();
            StartConference("2201", "2101");
            RunOn<ParticipantFrm>(() => SoftKey("Parties").PerformClick(), oFrm =>
            {
                XPTable.Models.Table oTable = ConsoleHarness.Field<XPTable.Models.Table>(oFrm, "m_oTableParty");
                ConsoleHarness.Pump(() => oTable.TableModel.Rows.Count == 3, 10000, "participant rows");
                ClickCell(oTable, RowOf(oTable.TableModel, "2101"), 0);
                PickCell(ConsoleHarness.Field<ImageListPopup>(oFrm, "m_oImageListUserClassPopup"), 3);
                ConsoleHarness.Idle(500);
            });
            Assert.DoesNotContain("ChangePartyUserClass", Trace);
        }

        /// <summary>A6_A is cell 10 of the picker; cell 6 is the room's own A4_A.</summary>
        [Theory]
        [InlineData(10, "A6_A")]
        [InlineData(6, null)]
        public void LayoutKeyOpensThePickerWhoseChoiceChangesTheConferenceLayout(int nCell, string sSent)
        {
            Open();
            StartConference("2201", "2101");
            SoftKey("Layout").PerformClick();
            ConsoleHarness.Pump(() => Application.OpenForms.OfType<LayoutSelectFrm>().Any(f => f.Visible), 10000, "layout picker");
            LayoutSelectFrm oFrm = Application.OpenForms.OfType<LayoutSelectFrm>().First();
            ImageListPopup oPopup = ConsoleHarness.Field<ImageListPopup>(oFrm, "m_oImageListLayoutPopup");
            ConsoleHarness.Pump(() => oPopup.Visible, 5000, "layout grid");
            Assert.Equal(6, oPopup.SelectedItemIndex);
            PickCell(oPopup, nCell);
            Assert.True(oFrm.IsDisposed);
            if (sSent == null)
            {
                ConsoleHarness.Idle(500);
                Assert.DoesNotContain("<- 63", Trace);
                return;
            }
            ConsoleHarness.Pump(() => m_oReplies.Contains(63), 10000, "layout reply");
            Assert.Contains("<Request name=\"ChangeConferenceLayout\"", Trace);
            Assert.Contains("layoutType=\"" + sSent + "\"", Trace);
            Assert.DoesNotContain(66, m_oReplies);
        }

        [Fact]
        public void ConferenceRoomsListTheRoomsAndJoinDialsTheChosenRoom()
        {
            Open();
            StartConference("2201", "2101", "2102");
            SoftKey("EndCall").PerformClick();
            WaitFor("call 1001: 2201 conference 2101 conference 2102 conference");
            string sParty = null;
            RunOn<ConferenceFrm>(() => SSCPCMProvider.SeldalioReqConferenceListInfo(0), oFrm =>
            {
                XPTable.Models.Table oTable = ConsoleHarness.Field<XPTable.Models.Table>(oFrm, "m_oTableConference");
                Assert.Equal(2, oTable.TableModel.Rows.Count);
                Assert.Equal("Board room", oTable.TableModel.Rows[0].Cells[1].Text);
                sParty = oTable.TableModel.Rows[0].Cells[3].Text;
                ClickCell(oTable, 0, 1);
                ConsoleHarness.Field<Button>(oFrm, "m_btnJoin").PerformClick();
            });
            Assert.Equal("3/8", sParty);
            WaitFor("call 1001: 2201 conference 2101 conference 2102 conference 2000 conference");
        }

        [Fact]
        public void ViewShowsTheRoomsParticipantsWithoutTheManagerActions()
        {
            Open();
            StartConference("2201", "2101");
            int nRows = 0;
            bool bCanAct = true;
            RunOn<ConferenceFrm>(() => SSCPCMProvider.SeldalioReqConferenceListInfo(0), oFrm =>
            {
                XPTable.Models.Table oTable = ConsoleHarness.Field<XPTable.Models.Table>(oFrm, "m_oTableConference");
                ClickCell(oTable, 0, 1);
                RunOn<ParticipantFrm>(() => ConsoleHarness.Field<Button>(oFrm, "m_btnView").PerformClick(), oView =>
                {
                    XPTable.Models.Table oParties = ConsoleHarness.Field<XPTable.Models.Table>(oView, "m_oTableParty");
                    ConsoleHarness.Pump(() => oParties.TableModel.Rows.Count == 3, 10000, "participant rows");
                    ClickCell(oParties, 0, 2);
                    nRows = oParties.TableModel.Rows.Count;
                    bCanAct = ConsoleHarness.Field<Button>(oView, "m_btnRemove").Enabled;
                });
            });
            Assert.Equal(3, nRows);
            Assert.False(bCanAct);
            Assert.Empty(m_oPaintFaults);
        }

        /// <summary>The confirm code is the media letter (a/v) and then the role letter (p/a).</summary>
        [Theory]
        [InlineData(0, 0, "ap")]
        [InlineData(0, 1, "aa")]
        [InlineData(1, 0, "vp")]
        [InlineData(1, 1, "va")]
        public void AddPartyPromptSendsTheTypedNumberWithMediaAndRole(int nMedia, int nRole, string sConfirm)
        {
            Open();
            StartConference("2201", "2101");
            RunOn<PromptFrm>(() => SoftKey("AddParty").PerformClick(), oFrm =>
            {
                ConsoleHarness.Field<TextBox>(oFrm, "m_tbxValue").Text = "2202";
                ConsoleHarness.Field<ComboBox>(oFrm, "m_cbxMedia").SelectedIndex = nMedia;
                ConsoleHarness.Field<ComboBox>(oFrm, "m_cbxUserClass").SelectedIndex = nRole;
                ConsoleHarness.Field<Button>(oFrm, "m_btnOk").PerformClick();
            });
            WaitFor("2000 conference 2201 conference 2101 conference 2202 conference");
            Assert.Contains("<Input promptid=\"1\" value=\"2202\" /><Confirm value=\"" + sConfirm + "\" />", Trace);
        }

        [Theory]
        [InlineData(1, "cancel")]
        [InlineData(2, "reject")]
        public void PromptCancelAnswersCancelToAnAddPartyAndRejectOtherwise(int nReason, string sConfirm)
        {
            Open();
            StartConference("2201", "2101");
            RunOn<PromptFrm>(() => SoftKey("AddParty").PerformClick(), oFrm =>
            {
                ConsoleHarness.Field<SELDALIOPrompt>(oFrm, "m_oPrompt").ReasonType = (PromptReasonType)nReason;
                ConsoleHarness.Field<Button>(oFrm, "m_btnCancel").PerformClick();
            });
            ConsoleHarness.Pump(() => Trace.Contains("<Confirm value=\"" + sConfirm + "\" />"), 5000, sConfirm);
        }

        [Fact]
        public void PromptCancelNotifyClosesThePromptAndTheTransferDialog()
        {
            Open();
            StartConference("2201", "2101", "2102");
            FormTransfer oTransfer = null;
            bool bClosedByServer = false;
            RunOn<PromptFrm>(() => SoftKey("AddParty").PerformClick(), oFrm =>
            {
                oTransfer = new FormTransfer(1001);
                oTransfer.Show();
                m_oHarness.Server.Execute("hangup 2000");
                ConsoleHarness.Pump(() => (oFrm.IsDisposed || !oFrm.Visible) && (oTransfer.IsDisposed || !oTransfer.Visible), 10000, "closed by PromptCancelNotify");
                bClosedByServer = true;
            });
            Assert.True(bClosedByServer);
        }
    }
}
