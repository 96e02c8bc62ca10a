using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// The monitoring board (groups, tiles, their menus, its window), the add-user dialog and the
    /// profile window, driven through the console's own handlers against the stand-in servers.
    /// </summary>
    public class MonitoringBoardTests : IDisposable
    {
        const string NO_PREFIX = "[Application]\r\nIsUseExternalPrefix=False\r\nConferenceAccessCode=7000\r\n";

        static ArrayList s_oWatchers = new ArrayList();
        static IntraUserListManager s_oList;

        /// <summary>Disposes what a test leaves of boards and tiles (their timers would outlive the test).</summary>
        public void Dispose()
        {
            foreach (Timer oWatcher in s_oWatchers)
            {
                oWatcher.Stop();
            }
            foreach (Form oForm in new ArrayList(Application.OpenForms))
            {
                if (oForm is MonitoringBoardFrm)
                {
                    oForm.Dispose();
                }
            }
            if (s_oList != null)
            {
                foreach (MonitoringItem oItem in ConsoleHarness.Field<ArrayList>(s_oList, "m_oMonitoringUserItemList"))
                {
                    oItem.Dispose();
                }
            }
        }

        static MonitoringBoardFrm OpenBoard(ConsoleHarness oHarness)
        {
            FormMain oMain = oHarness.LogInToMain();
            IntraUserListManager oList = s_oList = ConsoleHarness.Field<IntraUserListManager>(oMain, "m_oIntraListManager");
            ConsoleHarness.Pump(() => oList.GetUserInfo("kim") != null, 15000, "directory");
            ConsoleHarness.Call(oMain, "ShowMonitoringBoard");
            ConsoleHarness.Idle(200);
            return ConsoleHarness.Field<MonitoringBoardFrm>(oMain, "m_oMonitoringFrm");
        }

        /// <summary>Runs the action on the next shown form the test picks; the test's end stops the wait.</summary>
        static void When(Func<Form, bool> oPick, Action<Form> oAction)
        {
            s_oWatchers.Add(ConsoleHarness.WhenShown(oPick, oAction));
        }

        /// <summary>Closes the next message box and keeps its text.</summary>
        static void AnswerMessageBox(ArrayList oTexts)
        {
            When(f => f.GetType().Name == "MessageBoxForm", f => { oTexts.Add(ConsoleHarness.Field<string>(f, "msgbox_text")); f.Close(); });
        }

        static TreeNode FindNode(TreeNodeCollection oNodes, string sText)
        {
            foreach (TreeNode oNode in oNodes)
            {
                TreeNode oFound = oNode.Text == sText ? oNode : FindNode(oNode.Nodes, sText);
                if (oFound != null)
                {
                    return oFound;
                }
            }
            return null;
        }

        /// <summary>Answers the next add dialog: selects the named nodes, presses OK (and Cancel if OK is refused).</summary>
        static void AnswerAddDialog(ArrayList oMessages, params string[] aNodes)
        {
            if (oMessages != null)
            {
                AnswerMessageBox(oMessages);
            }
            When(f => f is UserAddToMonitoringGroupFrm, f =>
            {
                MWControls.MWTreeView oTree = ConsoleHarness.Field<MWControls.MWTreeView>(f, "m_tvUsers");
                foreach (string sNode in aNodes)
                {
                    oTree.SelectNode(FindNode(oTree.Nodes, sNode), true);
                }
                ConsoleHarness.Field<Button>(f, "m_btnOk").PerformClick();
                if (f.DialogResult != DialogResult.OK)
                {
                    ConsoleHarness.Field<Button>(f, "m_btnCancel").PerformClick();
                }
            });
        }

        static TreeNode GroupNode(MonitoringBoardFrm oBoard, string sName)
        {
            foreach (TreeNode oNode in ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").Nodes)
            {
                if (((NodeInfo)oNode.Tag).Name == sName)
                {
                    return oNode;
                }
            }
            return null;
        }

        /// <summary>Selects the group in the tree and adds the named users through the tree menu's Add user.</summary>
        static void AddUsers(MonitoringBoardFrm oBoard, string sGroup, params string[] aUsers)
        {
            ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").SelectNode(GroupNode(oBoard, sGroup), true);
            AnswerAddDialog(null, aUsers);
            ConsoleHarness.Call(oBoard, "m_cmiMonitoringGroupUserAdd_Click", null, EventArgs.Empty);
        }

        static void NewGroup(MonitoringBoardFrm oBoard, string sName)
        {
            ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserGroupNew_Click", null, EventArgs.Empty);
            MWControls.MWTreeView oTree = ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList");
            TreeNode oNode = GroupNode(oBoard, "New Group " + oTree.Nodes.Count);
            oNode.EndEdit(true);
            ConsoleHarness.Call(oBoard, "m_tvGroupList_AfterLabelEdit", oTree, new NodeLabelEditEventArgs(oNode, sName));
        }

        static ArrayList Tiles(MonitoringBoardFrm oBoard)
        {
            return new ArrayList(ConsoleHarness.Field<Panel>(oBoard, "m_pnlMonitoringUser").Controls);
        }

        static MonitoringItem Tile(MonitoringBoardFrm oBoard, string sUserId)
        {
            foreach (MonitoringItem oItem in Tiles(oBoard))
            {
                if (oItem.UserInfo.UserId == sUserId)
                {
                    return oItem;
                }
            }
            return null;
        }

        static void RightClick(MonitoringBoardFrm oBoard, Control oSender)
        {
            oBoard.MonitoringItem_MouseDown(oSender, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        }

        static string SavedBoard()
        {
            return File.ReadAllText(ConsoleHarness.StartupFile("MonitoringInfo.xml"));
        }

        [Fact]
        public void NewGroupIsRenamedWithItsCountAndComesBackAfterARestart()
        {
            string sSaved;
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = OpenBoard(oHarness);
                NewGroup(oBoard, "Front desk(9)");
                AddUsers(oBoard, "Front desk", "Kim Minsu");

                Assert.Equal("Front desk(1)", GroupNode(oBoard, "Front desk").Text);
                Assert.Equal("Front desk(1)", ConsoleHarness.Field<Panel>(oBoard, "m_pnlGroupButton").Controls[0].Text);
                sSaved = SavedBoard();
                Assert.Contains("n=\"Front desk\"", sSaved);
            }
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                File.WriteAllText(ConsoleHarness.StartupFile("MonitoringInfo.xml"), sSaved);
                MonitoringBoardFrm oBoard = OpenBoard(oHarness);
                Assert.Equal("Front desk(1)", GroupNode(oBoard, "Front desk").Text);
                Assert.NotNull(Tile(oBoard, "kim"));
            }
        }

        [Fact]
        public void AddUserAddsEachChosenUserOnce()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = OpenBoard(oHarness);
                NewGroup(oBoard, "Desk");
                AddUsers(oBoard, "Desk", "Kim Minsu", "Lee Jiwon");
                AddUsers(oBoard, "Desk", "Lee Jiwon");

                string[] aUsers = Array.ConvertAll(Tiles(oBoard).ToArray(), o => ((MonitoringItem)o).UserInfo.UserId);
                Array.Sort(aUsers);
                Assert.Equal(new string[] { "kim", "lee" }, aUsers);
                Assert.Equal("Desk(2)", GroupNode(oBoard, "Desk").Text);
            }
        }

        [Theory]
        [InlineData(AddTypes.User, null, "Select a user.")]
        [InlineData(AddTypes.User, "Sales", "Select a user.")]
        [InlineData(AddTypes.Group, null, "Select a group.")]
        [InlineData(AddTypes.Group, "Kim Minsu", "Select a group.")]
        public void AddDialogRefusesNothingOrTheWrongKind(AddTypes enType, string sNode, string sMessage)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = OpenBoard(oHarness);
                NewGroup(oBoard, "Desk");
                ArrayList oMessages = new ArrayList();
                ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").SelectNode(GroupNode(oBoard, "Desk"), true);
                AnswerAddDialog(oMessages, sNode == null ? new string[0] : new string[] { sNode });
                ConsoleHarness.Call(oBoard, enType == AddTypes.User ? "m_cmiMonitoringGroupUserAdd_Click" : "m_cmiMonitoringUserGroupNewFromContact_Click", null, EventArgs.Empty);

                Assert.Equal(new object[] { sMessage }, oMessages.ToArray());
                Assert.Single(ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").Nodes);
                Assert.Empty(Tiles(oBoard));
            }
        }

        [Fact]
        public void NewGroupFromTheDirectoryMirrorsACompanyGroupOnce()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = OpenBoard(oHarness);
                for (int i = 0; i < 2; i++)
                {
                    AnswerAddDialog(null, "Sales");
                    ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserGroupNewFromContact_Click", null, EventArgs.Empty);
                }

                Assert.Single(ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").Nodes);
                Assert.Equal("Sales(3)", GroupNode(oBoard, "Sales").Text);
                ((Button)ConsoleHarness.Field<Panel>(oBoard, "m_pnlGroupButton").Controls[0]).PerformClick();
                Assert.Equal(3, Tiles(oBoard).Count);
                Assert.Contains("s=\"ou=Sales,ou=Company,o=StandIn\"", SavedBoard());

                // removing a user by hand ends the mirroring, in the saved file too
                RightClick(oBoard, Tile(oBoard, "lee"));
                ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserRemove_Click", null, EventArgs.Empty);
                Assert.Equal("Sales(2)", GroupNode(oBoard, "Sales").Text);
                Assert.DoesNotContain("p=\"enable\"", SavedBoard());
            }
        }

        [Fact]
        public void DeleteRefusesAGroupWithMembersAndDeletesAnEmptyOne()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = OpenBoard(oHarness);
                NewGroup(oBoard, "Desk");
                AddUsers(oBoard, "Desk", "Kim Minsu");
                ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").SelectNode(GroupNode(oBoard, "Desk"), true);
                ArrayList oMessages = new ArrayList();
                AnswerMessageBox(oMessages);
                ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserGroupDelete_Click", null, EventArgs.Empty);
                Assert.Single(oMessages);
                Assert.NotNull(GroupNode(oBoard, "Desk"));

                RightClick(oBoard, Tile(oBoard, "kim"));
                ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserRemove_Click", null, EventArgs.Empty);
                Assert.Equal("Desk(0)", GroupNode(oBoard, "Desk").Text);
                ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").SelectNode(GroupNode(oBoard, "Desk"), true);
                ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserGroupDelete_Click", null, EventArgs.Empty);

                Assert.Null(GroupNode(oBoard, "Desk"));
                Assert.DoesNotContain("Desk", SavedBoard());
            }
        }
    
        /// <summary>A board with the group "Desk" holding Kim, whose tile is right-clicked while the tree has the group selected.</summary>
        static MonitoringBoardFrm BoardWithKimRightClicked(ConsoleHarness oHarness)
        {
            MonitoringBoardFrm oBoard = OpenBoard(oHarness);
            NewGroup(oBoard, "Desk");
            AddUsers(oBoard, "Desk", "Kim Minsu");
            ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").SelectNode(GroupNode(oBoard, "Desk"), true);
            RightClick(oBoard, ConsoleHarness.Field<Panel>(oBoard, "m_pnlMonitoringUser"));
            RightClick(oBoard, Tile(oBoard, "kim"));
            return oBoard;
        }

        [Theory]
        [InlineData("m_cmiMonitoringUserCallToMobile_Click", "2000 ringback 01021010001")]
        [InlineData("m_cmiMonitoringUserCallToHome_Click", "2000 ringback 025552101")]
        [InlineData("m_cmiMonitoringUserConference_Click", "2000 conference 2101 conference")]
        [InlineData("CallMenu_Click", "2000 ringback 2101 ringing")]
        public void TileMenuCallsTheRightClickedTilesUser(string sHandler, string sCall)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness(NO_PREFIX))
            {
                MonitoringBoardFrm oBoard = BoardWithKimRightClicked(oHarness);
                ConsoleHarness.Call(oBoard, "m_cmMonitoringUser_Popup", null, EventArgs.Empty);
                MenuItem oCall = ConsoleHarness.Field<MenuItem>(oBoard, "m_cmiMonitoringUserCall");
                ConsoleHarness.Call(oBoard, sHandler, oCall.MenuItems.Count > 0 ? oCall.MenuItems[0] : null, EventArgs.Empty);

                ConsoleHarness.Pump(() => oHarness.Server.Execute("list").Contains(sCall), 5000, sCall);
            }
        }

        [Fact]
        public void CallMobileWithoutTheExternalPrefixOpensTheSettingsInstead()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness("[Application]\r\nIsUseExternalPrefix=True\r\nExternalPrefix=\r\n"))
            {
                MonitoringBoardFrm oBoard = BoardWithKimRightClicked(oHarness);
                ArrayList oMessages = new ArrayList();
                AnswerMessageBox(oMessages);
                When(f => f is FormConfiguration, f => f.Close());
                ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserCallToMobile_Click", null, EventArgs.Empty);

                Assert.Equal(new object[] { "External prefix number is not configured. Please configure the external prefix number" }, oMessages.ToArray());
                ConsoleHarness.Idle(300);
                Assert.DoesNotContain("ringback", oHarness.Server.Execute("list"));
            }
        }

        [Fact]
        public void ProfileShowsTheTilesUserReadOnlyWithThePagedPhoto()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = BoardWithKimRightClicked(oHarness);
                Assert.True(ConsoleHarness.Field<MenuItem>(oBoard, "m_cmiMonitoringUserProfile").Enabled);
                string sShown = null;
                When(f => f is UserProfileFrm && ConsoleHarness.Field<PictureBox>(f, "m_pbUserPic").Image != null
                        && ConsoleHarness.Field<RichTextBox>(f, "m_rtbIntroduction").Text != "", f =>
                {
                    sShown = ConsoleHarness.Field<TextBox>(f, "m_tbName").Text + "|" + ConsoleHarness.Field<TextBox>(f, "m_tbEmail").Text + "|"
                        + ConsoleHarness.Field<TextBox>(f, "m_tbMobilePhoneNum").Text + "|" + ConsoleHarness.Field<TextBox>(f, "m_tbHomePhoneNum").Text + "|"
                        + ConsoleHarness.Field<RichTextBox>(f, "m_rtbIntroduction").Text + "|" + ConsoleHarness.Field<Button>(f, "m_btnOk").Enabled;
                    f.Close();
                });
                ConsoleHarness.Call(oBoard, "m_cmiMonitoringUserProfile_Click", null, EventArgs.Empty);

                Assert.Equal("Kim Minsu|kim@standin.example|010-2101-0001|02-555-2101|Key accounts, north region.|False", sShown);
            }
        }

        [Fact]
        public void ProfileReplyThatComesBeforeTheWindowIsShownIsKept()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                OpenBoard(oHarness);
                using (UserProfileFrm oFrm = new UserProfileFrm("lee", "ou=Sales,ou=Company,o=StandIn", false))
                {
                    System.Threading.Thread.Sleep(300);
                    oFrm.Show();
                    ConsoleHarness.Pump(() => ConsoleHarness.Field<TextBox>(oFrm, "m_tbName").Text == "Lee Jiwon", 5000, "profile");
                }
            }
        }

        [Fact]
        public void TileColourFollowsPresenceAndTheBusyThresholds()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness("[Attendant]\r\nMonitoringCallBusyNormalTime=1\r\nMonitoringCallBusyWarningTime=5\r\n"))
            {
                MonitoringBoardFrm oBoard = BoardWithKimRightClicked(oHarness);
                MonitoringItem oTile = Tile(oBoard, "kim");
                Func<MonitoringStatus> oStatus = () => ConsoleHarness.Field<MonitoringStatus>(oTile, "m_enMonitoringStatus");
                oHarness.Server.Execute("call 2102 2101");
                oHarness.Server.Execute("answer 2101");
                ConsoleHarness.Pump(() => oStatus() == MonitoringStatus.Busy_Normal, 5000, "busy");
                ConsoleHarness.Pump(() => oStatus() == MonitoringStatus.Busy_Alert, 5000, "alert");
                ConsoleHarness.Pump(() => oStatus() == MonitoringStatus.Busy_Warning, 8000, "warning");
                ConsoleHarness.Call(oTile, "MonitoringItem_MouseEnter", oTile, EventArgs.Empty);
                Assert.StartsWith("Kim Minsu[", ConsoleHarness.Field<ToolTip>(oTile, "m_toolTip").GetToolTip(oTile));

                oHarness.Server.Execute("hangup 2101");
                oHarness.Server.Execute("status kim Away");
                ConsoleHarness.Pump(() => oStatus() == MonitoringStatus.Idle && oTile.UserInfo.DisplayStatus == UserStatus.Away, 5000, "away");
                ConsoleHarness.Call(oTile, "MonitoringItem_MouseMove", oTile, new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                Assert.Equal("Kim Minsu[Away]-2101", ConsoleHarness.Field<ToolTip>(oTile, "m_toolTip").GetToolTip(oTile));
            }
        }

        [Theory]
        [InlineData(60, MonitoringStatus.Busy_Normal)]
        [InlineData(61, MonitoringStatus.Busy_Alert)]
        [InlineData(180, MonitoringStatus.Busy_Warning)]
        public void BusyTileColourBandsFollowTheNormalAndWarningTimes(int nTalkSeconds, MonitoringStatus enExpected)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness("[Attendant]\r\nMonitoringCallBusyNormalTime=60\r\nMonitoringCallBusyWarningTime=180\r\n"))
            {
                MonitoringItem oTile = Tile(BoardWithKimRightClicked(oHarness), "kim");
                oTile.UserInfo.DisplayStatus = UserStatus.CallBusy;
                typeof(UserInfo).GetField("m_oCallConnectedTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(oTile.UserInfo, DateTime.Now.AddSeconds(-nTalkSeconds - 0.5));
                oTile.DisplayUserCallStatus();

                Assert.Equal(enExpected, ConsoleHarness.Field<MonitoringStatus>(oTile, "m_enMonitoringStatus"));
            }
        }

        [Fact]
        public void DroppingACallOnATileTransfersItToTheTilesNumber()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = BoardWithKimRightClicked(oHarness);
                string sCall = oHarness.Server.Execute("call 2102 2000").Split(':')[0].Substring(5);
                oHarness.Server.Execute("answer 2000");
                ConsoleHarness.Idle(300);
                ArrayList oDragged = new ArrayList();
                oDragged.Add(Activator.CreateInstance(typeof(FormMain).Assembly.GetType("SmartAttendantConsole.Data.CallNodeDragDropData"), int.Parse(sCall)));
                MonitoringItem oTile = Tile(oBoard, "kim");
                ConsoleHarness.Call(oTile, "MonitoringItem_DragDrop", oTile, new DragEventArgs(new DataObject(oDragged), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

                ConsoleHarness.Pump(() => oHarness.Server.Execute("list").Contains("call " + sCall + ": 2102 ringback 2101 ringing"), 5000, "transfer");
            }
        }

        [Fact]
        public void GroupButtonsOverflowIntoTheMoreMenuAndTilesTurnPages()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                MonitoringBoardFrm oBoard = OpenBoard(oHarness);
                for (int i = 1; i <= 6; i++)
                {
                    NewGroup(oBoard, "G" + i);
                }
                oBoard.ClientSize = new Size(476, 312);
                AddUsers(oBoard, "G6", "Han Mirae", "Seo Jiho", "Kim Minsu", "Lee Jiwon", "Park Seojun", "Choi Yuna", "Jung Hoon", "Kang Daeho");
                Assert.Equal(4, ConsoleHarness.Field<Panel>(oBoard, "m_pnlGroupButton").Controls.Count - 1);
                ContextMenuStrip oMore = ConsoleHarness.Field<ContextMenuStrip>(oBoard, "m_cmsGroup");
                Assert.Equal(new string[] { "G5", "G6" }, new string[] { oMore.Items[0].Text, oMore.Items[1].Text });

                oMore.Items[1].PerformClick();
                Label oPage = ConsoleHarness.Field<Label>(oBoard, "m_lbPagePosition");
                Assert.Equal("( G6 )", ConsoleHarness.Field<Label>(oBoard, "m_lbSelectGroup").Text);
                Assert.Equal("1/2", oPage.Text);
                ConsoleHarness.Field<Button>(oBoard, "m_btnNext").PerformClick();
                Assert.Equal("2/2", oPage.Text);
                Assert.Equal(2, Tiles(oBoard).Count);
                ConsoleHarness.Field<Button>(oBoard, "m_btnPrev").PerformClick();
                Assert.Equal("1/2", oPage.Text);

                ConsoleHarness.Field<MWControls.MWTreeView>(oBoard, "m_tvGroupList").SelectNode(GroupNode(oBoard, "G1"), true);
                Assert.Equal("( G1 )", ConsoleHarness.Field<Label>(oBoard, "m_lbSelectGroup").Text);
                Assert.Empty(Tiles(oBoard));
            }
        }

        [Fact]
        public void BoardOpensAfterLoginAndItsWindowMovesResizesAndTiles()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness("[Attendant]\r\nIsAutoMonitoringRun=True\r\n"))
            {
                FormMain oMain = oHarness.LogInToMain();
                s_oList = ConsoleHarness.Field<IntraUserListManager>(oMain, "m_oIntraListManager");
                ConsoleHarness.Pump(() => ConsoleHarness.Field<MonitoringBoardFrm>(oMain, "m_oMonitoringFrm") != null, 15000, "auto monitoring");
                MonitoringBoardFrm oBoard = ConsoleHarness.Field<MonitoringBoardFrm>(oMain, "m_oMonitoringFrm");
                ConsoleHarness.Pump(() => oBoard.Visible, 5000, "board shown");
                oBoard.SetBounds(100, 100, 600, 400);
                Panel oTitle = ConsoleHarness.Field<Panel>(oBoard, "m_pnlTopTopCenter");
                Panel oCorner = ConsoleHarness.Field<Panel>(oBoard, "m_pnlBottomBottomRight");
                Drag(oBoard, oTitle, new Point(50, 10), new Point(80, 25));
                Drag(oBoard, oCorner, new Point(oCorner.Width - 2, oCorner.Height - 2), new Point(oCorner.Width - 52, oCorner.Height - 32));

                Assert.Equal(new Rectangle(130, 115, 548, 368), oBoard.Bounds);
                oHarness.Manager.LoadData();
                Assert.Equal(new Point(130, 115), oHarness.Manager.MonitoringPosition);
                Assert.Equal(oBoard.ClientSize, oHarness.Manager.MonitoringSize);

                ConsoleHarness.Field<Button>(oBoard, "m_btnViewGroup").PerformClick();
                ConsoleHarness.Field<Button>(oBoard, "m_btnHideGroupButton").PerformClick();
                Assert.False(ConsoleHarness.Field<Panel>(oBoard, "m_pnlMonitoringGroup").Visible);
                Assert.False(ConsoleHarness.Field<Panel>(oBoard, "m_pnlTopBottomTop").Visible);
                ConsoleHarness.Field<Button>(oBoard, "m_btnMaximize").PerformClick();
                Assert.True(oBoard.m_bIsFullScreen);

                ConsoleHarness.Field<Button>(oBoard, "m_btnClose").PerformClick();
                Assert.False(oBoard.Visible);
                ConsoleHarness.Field<Button>(oMain, "m_btnMonitoring").PerformClick();
                Assert.True(oBoard.Visible);
                ConsoleHarness.Field<Button>(oMain, "m_btnLayoutVertical").PerformClick();
                Assert.Equal(new Point(SystemInformation.VirtualScreen.Width / 2, 0), oBoard.Location);
                ConsoleHarness.Field<Button>(oMain, "m_btnLayoutVertical").PerformClick();
                Assert.Equal(new Point(130, 115), oBoard.Location);

                // a logout closes the main window, and the board with it
                oMain.Close();
                Assert.True(oBoard.IsDisposed);
            }
        }

        /// <summary>Presses on a board panel, drags to another point of it and lets go, as the mouse does (the real pointer kept away).</summary>
        static void Drag(MonitoringBoardFrm oBoard, Panel oPanel, Point oFrom, Point oTo)
        {
            Cursor.Position = new Point(0, 0);
            ConsoleHarness.Call(oBoard, "m_Pannel_MouseMove", oPanel, new MouseEventArgs(MouseButtons.None, 0, oFrom.X, oFrom.Y, 0));
            ConsoleHarness.Call(oBoard, "m_Pannel_MouseDown", oPanel, new MouseEventArgs(MouseButtons.Left, 1, oFrom.X, oFrom.Y, 0));
            ConsoleHarness.Call(oBoard, "m_Pannel_MouseMove", oPanel, new MouseEventArgs(MouseButtons.Left, 0, oFrom.X + 1, oFrom.Y + 1, 0));
            ConsoleHarness.Call(oBoard, "m_Pannel_MouseMove", oPanel, new MouseEventArgs(MouseButtons.Left, 0, oTo.X, oTo.Y, 0));
            ConsoleHarness.Idle(200);
            ConsoleHarness.Call(oBoard, "m_Pannel_MouseUp", oPanel, new MouseEventArgs(MouseButtons.Left, 1, oTo.X, oTo.Y, 0));
        }
    }
}
