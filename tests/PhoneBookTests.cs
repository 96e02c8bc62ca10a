using System;
using System.IO;
using System.Windows.Forms;
using MWControls;
using SmartAttendantConsole.Data;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    /// <summary>
    /// The phone book window (PhoneBookFrm, from the main window's Phone book button) and its contact
    /// dialog, driven through their own menu and mouse handlers; what they save is read back from
    /// ExtraPrivateAddress.xml and ExternalPrefixList.xml.
    /// </summary>
    public class PhoneBookTests
    {
        static PhoneBookFrm OpenBook(ConsoleHarness oHarness)
        {
            ConsoleHarness.Call(oHarness.Main, "m_btnPhoneBook_Click", null, EventArgs.Empty);
            PhoneBookFrm oBook = ConsoleHarness.Field<PhoneBookFrm>(oHarness.Main, "m_oPhoneBookFrm");
            ConsoleHarness.Pump(() => oBook.Visible, 5000, "phone book shown");
            ConsoleHarness.Idle(200);
            return oBook;
        }

        static MWTreeView Tree(PhoneBookFrm oBook)
        {
            return ConsoleHarness.Field<MWTreeView>(oBook, "m_tvPrvAddressList");
        }

        static void Menu(PhoneBookFrm oBook, string sHandler)
        {
            ConsoleHarness.Call(oBook, sHandler, null, EventArgs.Empty);
            ConsoleHarness.Idle(100);
        }

        /// <summary>A mouse click on the node, through the tree's MouseDown handler.</summary>
        static void Click(PhoneBookFrm oBook, TreeNode oNode, MouseButtons enButton = MouseButtons.Left, int nClicks = 1)
        {
            oNode.EnsureVisible();
            ConsoleHarness.Pump(() => Tree(oBook).GetNodeAt(oNode.Bounds.X + 2, oNode.Bounds.Y + 2) == oNode, 2000, "node " + oNode.Text + " shown");
            ConsoleHarness.Call(oBook, "m_tvPrvAddressList_MouseDown", Tree(oBook),
                new MouseEventArgs(enButton, nClicks, oNode.Bounds.X + 2, oNode.Bounds.Y + 2, 0));
        }

        /// <summary>Fills the contact dialog (name, e-mail, office, mobile, home; prefix when not null) and presses OK or Cancel.</summary>
        static void AnswerContact(string sValues, string sPrefix, bool bOk = true)
        {
            ConsoleHarness.WhenShown(f => f is ContactPropFrm, f =>
            {
                string[] aBoxes = { "m_tbName", "m_tbEmail", "m_tbOffice", "m_tbMobile", "m_tbHome" };
                string[] aValues = sValues.Split('|');
                for (int i = 0; i < aBoxes.Length; i++)
                {
                    ConsoleHarness.Field<TextBox>(f, aBoxes[i]).Text = aValues[i];
                }
                ConsoleHarness.Field<CheckBox>(f, "m_ckPrivatePrefix").Checked = sPrefix != null;
                ConsoleHarness.Field<TextBox>(f, "m_tbPrivatePrefix").Text = sPrefix ?? "";
                ConsoleHarness.Field<Button>(f, bOk ? "m_btnOk" : "m_btnCancel").PerformClick();
            });
        }

        /// <summary>New group from the menu, named in place as the tree's label edit ends.</summary>
        static TreeNode NewGroup(PhoneBookFrm oBook, string sName)
        {
            Menu(oBook, "m_cmiPrvAddressGroupNew_Click");
            TreeNode oNode = Tree(oBook).SelectedNode;
            foreach (TreeNode oRoot in Tree(oBook).Nodes)
            {
                if (oRoot.IsEditing || oRoot.Text.StartsWith("New Group"))
                {
                    oNode = oRoot;
                }
            }
            oNode.EndEdit(true);
            ConsoleHarness.Call(oBook, "m_tvPrvAddressList_AfterLabelEdit", Tree(oBook), new NodeLabelEditEventArgs(oNode, sName));
            return oNode;
        }

        static TreeNode AddContact(PhoneBookFrm oBook, TreeNode oGroup, string sValues, string sPrefix)
        {
            Click(oBook, oGroup, MouseButtons.Right);
            AnswerContact(sValues, sPrefix);
            Menu(oBook, "m_cmiPrvAddressAddByInput_Click");
            return Find(oGroup.Nodes, sValues.Split('|')[0]);
        }

        static TreeNode Find(TreeNodeCollection oNodes, string sText)
        {
            foreach (TreeNode oNode in oNodes)
            {
                if (oNode.Text == sText)
                {
                    return oNode;
                }
            }
            return null;
        }

        static string Saved(string sFile)
        {
            return File.ReadAllText(ConsoleHarness.StartupFile(sFile));
        }

        [Fact]
        public void WindowHidesOnCloseAndOpensAgainWithItsContents()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                PhoneBookFrm oBook = OpenBook(oHarness);
                NewGroup(oBook, "Friends");

                ConsoleHarness.Call(oBook, "m_btnClose_Click", null, EventArgs.Empty);
                ConsoleHarness.Idle(100);
                Assert.False(oBook.Visible);
                Assert.False(oBook.IsDisposed);

                Assert.Same(oBook, OpenBook(oHarness));
                Assert.NotNull(Find(Tree(oBook).Nodes, "Friends"));
            }
        }

        [Fact]
        public void GroupIsMadeRenamedAndDeletedOnlyWhenEmpty()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                PhoneBookFrm oBook = OpenBook(oHarness);
                TreeNode oGroup = NewGroup(oBook, "Friends");
                Assert.Equal("Friends", oGroup.Text);
                Assert.Contains("n=\"Friends\"", Saved("ExtraPrivateAddress.xml"));

                Click(oBook, oGroup, MouseButtons.Right);
                Menu(oBook, "m_cmiPrvAddressGroupRename_Click");
                Assert.True(oGroup.IsEditing);
                oGroup.EndEdit(true);
                ConsoleHarness.Call(oBook, "m_tvPrvAddressList_AfterLabelEdit", Tree(oBook), new NodeLabelEditEventArgs(oGroup, "Family"));
                Assert.Equal("Family", oGroup.Text);
                Assert.Contains("n=\"Family\"", Saved("ExtraPrivateAddress.xml"));

                AddContact(oBook, oGroup, "Alice Kang|alice@example.com|0311234567||", null);
                string sCaption = null;
                ConsoleHarness.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => { sCaption = f.Text; f.Close(); });
                Click(oBook, oGroup, MouseButtons.Right);
                Menu(oBook, "m_cmiPrvAddressGroupRemove_Click");
                Assert.Equal("Group Delete", sCaption);
                Assert.Same(oGroup, Find(Tree(oBook).Nodes, "Family"));

                Click(oBook, oGroup.Nodes[0], MouseButtons.Right);
                Menu(oBook, "m_cmiPrvAddressRemove_Click");
                Assert.Empty(oGroup.Nodes);
                Click(oBook, oGroup, MouseButtons.Right);
                Menu(oBook, "m_cmiPrvAddressGroupRemove_Click");
                Assert.Null(Find(Tree(oBook).Nodes, "Family"));
                Assert.DoesNotContain("Family", Saved("ExtraPrivateAddress.xml"));
            }
        }

        [Fact]
        public void ContactIsAddedModifiedMovedAndRemoved()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                PhoneBookFrm oBook = OpenBook(oHarness);
                TreeNode oFriends = NewGroup(oBook, "Friends");
                TreeNode oWork = NewGroup(oBook, "Work");

                TreeNode oAlice = AddContact(oBook, oFriends, "Alice Kang|alice@example.com|0311234567|01099998888|", null);
                Assert.Single(oFriends.Nodes);
                Click(oBook, oFriends, MouseButtons.Right);
                AnswerContact("Zed|||1|", null, false);
                Menu(oBook, "m_cmiPrvAddressAddByInput_Click");
                Assert.Single(oFriends.Nodes);
                Assert.Contains("o=\"0311234567\" m=\"01099998888\"", Saved("ExtraPrivateAddress.xml"));

                Click(oBook, oAlice, MouseButtons.Right);
                Assert.False(ConsoleHarness.Field<MenuItem>(oBook, "m_cmiPrvAddressCallToHome").Enabled);
                AnswerContact("Alice Yoon|alice@example.com|0311234567|01099998888|0225551234", "7");
                Menu(oBook, "m_cmiPrvAddressModify_Click");
                Assert.Equal("Alice Yoon", oAlice.Text);
                Assert.Contains("n=\"Alice Yoon\"", Saved("ExtraPrivateAddress.xml"));
                Assert.Contains("usePrefix=\"true\" prefix=\"7\"", Saved("ExternalPrefixList.xml"));
                Assert.True(((UserInfo)oAlice.Tag).IsPrivatePrefix);

                Click(oBook, oAlice, MouseButtons.Right);
                ContextMenu oMenu = ConsoleHarness.Field<ContextMenu>(oBook, "m_cmPrivateAddress");
                ConsoleHarness.Call(oBook, "m_cmPrivateAddress_Popup", oMenu, EventArgs.Empty);
                MenuItem oMove = ConsoleHarness.Field<MenuItem>(oBook, "m_cmiPrvAddressMove");
                Assert.Single(oMove.MenuItems);
                oMove.MenuItems[0].PerformClick();
                ConsoleHarness.Idle(100);
                Assert.Empty(oFriends.Nodes);
                TreeNode oMoved = Find(oWork.Nodes, "Alice Yoon");
                Assert.NotNull(oMoved);
                Assert.Contains("g=\"" + ((NodeInfo)oWork.Tag).GroupId + "\" d=\"Alice Yoon\"", Saved("ExtraPrivateAddress.xml"));

                Click(oBook, oMoved, MouseButtons.Right);
                Menu(oBook, "m_cmiPrvAddressRemove_Click");
                Assert.Empty(oWork.Nodes);
                Assert.DoesNotContain("Alice", Saved("ExtraPrivateAddress.xml"));
                Assert.DoesNotContain("Alice", Saved("ExternalPrefixList.xml"));
            }
        }

        [Fact]
        public void GroupsCollapseAndExpand()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                PhoneBookFrm oBook = OpenBook(oHarness);
                TreeNode oFriends = NewGroup(oBook, "Friends");
                TreeNode oWork = NewGroup(oBook, "Work");
                AddContact(oBook, oFriends, "Alice Kang||0311234567||", null);
                AddContact(oBook, oWork, "Bob Lee||0427770000||", null);

                Click(oBook, oWork, MouseButtons.Right);
                Menu(oBook, "m_cmiPublicCollapse_Click");
                Assert.False(oFriends.IsExpanded || oWork.IsExpanded);
                Menu(oBook, "m_cmiPublicExpand_Click");
                Assert.True(oFriends.IsExpanded && oWork.IsExpanded);
            }
        }

        /// <summary>
        /// The number dialled for a contact: its own prefix when set, else the external prefix when it is
        /// in use; in use but empty, a message and the Call settings instead of a call.
        /// </summary>
        [Theory]
        [InlineData("Office", false, "", null, "0311234567")]
        [InlineData("Mobile", true, "9", null, "901099998888")]
        [InlineData("Home", true, "9", "7", "70225551234")]
        [InlineData("Office", true, "", "7", "70311234567")]
        [InlineData("Mobile", true, "", null, null)]
        public void CallUsesThePrefixRule(string sKind, bool bUseExternal, string sExternal, string sPrivate, string sDialled)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                oHarness.Manager.IsUseExternalPrefix = bUseExternal;
                oHarness.Manager.ExternalPrefix = sExternal;
                PhoneBookFrm oBook = OpenBook(oHarness);
                TreeNode oContact = AddContact(oBook, NewGroup(oBook, "Friends"), "Alice Kang||0311234567|01099998888|0225551234", sPrivate);

                string sCaption = null;
                bool bConfig = false;
                Timer oWatch = ConsoleHarness.WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
                {
                    sCaption = f.Text;
                    ConsoleHarness.WhenShown(g => g is FormConfiguration, g => { bConfig = true; g.DialogResult = DialogResult.Cancel; });
                    f.Close();
                });
                Click(oBook, oContact);
                if (sKind == "Office")
                {
                    Click(oBook, oContact, MouseButtons.Left, 2);
                }
                else
                {
                    Click(oBook, oContact, MouseButtons.Right);
                    Menu(oBook, "m_cmiPrvAddressCallTo" + sKind + "_Click");
                }

                if (sDialled == null)
                {
                    Assert.Equal("External Prefix", sCaption);
                    Assert.True(bConfig);
                    Assert.DoesNotContain("call ", oHarness.Server.Execute("list"));
                }
                else
                {
                    ConsoleHarness.Pump(() => oHarness.Server.Execute("list").Contains("2000 ringback " + sDialled + " "), 5000, "call to " + sDialled);
                    Assert.Null(sCaption);
                }
                oWatch.Dispose();
            }
        }

        [Fact]
        public void PhoneBookIsShownAgainAfterRestart()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                PhoneBookFrm oBook = OpenBook(oHarness);
                TreeNode oFriends = NewGroup(oBook, "Friends");
                AddContact(oBook, oFriends, "Alice Kang|alice@example.com|0311234567||", "7");
                AddContact(oBook, NewGroup(oBook, "Work"), "Bob Lee||0427770000||", null);

                ConsoleHarness.Call(oHarness.Main, "m_tsmiTrayLogout_Click", null, EventArgs.Empty);
                ConsoleHarness.Pump(() => oHarness.Main.IsDisposed || !oHarness.Main.Visible, 5000, "logout");
                oHarness.Manager.LoadData();
                oHarness.LogInToMain();
                UserListManager oList = ConsoleHarness.Field<UserListManager>(oHarness.Main, "m_oExPrivateListManager");
                ConsoleHarness.Pump(() => oList.GetComplatedUserList().Count == 2, 10000, "phone book loaded");

                oBook = OpenBook(oHarness);
                TreeNode oAlice = Find(Find(Tree(oBook).Nodes, "Friends").Nodes, "Alice Kang");
                Assert.Equal("alice@example.com", ((UserInfo)oAlice.Tag).EmailAddress);
                Assert.Equal("7", ((UserInfo)oAlice.Tag).PrivatePrefix);
                Assert.NotNull(Find(Find(Tree(oBook).Nodes, "Work").Nodes, "Bob Lee"));
            }
        }
    }
}
