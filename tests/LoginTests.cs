using System.Windows.Forms;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginReachesMainWindowWithTheUsersLine()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                oHarness.LogInToMain();
                Assert.Equal("2000", oHarness.Manager.DefaultPhoneNumber);
            }
        }
    }
}
