using ap.share;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    public class MenuNodeTests
    {
        [Theory]
        [InlineData(0, MenuNode.NT_USERS_USER, MenuNode.MENU_USERS)]
        [InlineData(1, MenuNode.NT_USERS_OU, MenuNode.MENU_USERS)]
        [InlineData(2, MenuNode.NT_USERS_GROUP, MenuNode.MENU_USERS)]
        [InlineData(7, MenuNode.NT_DEFAULT, MenuNode.MENU_DEFAULT)]
        public void EntryKindGivesNodeAndMenuKind(int iEntryType, int iNodeType, int iMenuType)
        {
            MenuNode oNode = new MenuNode("entry", new CLdapEntry(iEntryType));
            Assert.Equal(iNodeType, oNode.GetNodeType());
            Assert.Equal(iMenuType, oNode.GetMenuType());
        }
    }
}
