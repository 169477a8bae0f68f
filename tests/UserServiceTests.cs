/*
 * Tests UserService against its known users: sign-in returns the matching user only for the right
 * password, and the list holds five entries.
 */
using FlowCal.Services;
using Xunit;

namespace FlowCal.Services.Tests
{
    public class UserServiceTests
    {
        [Fact]
        public void ValidateUserGivesTheConfiguredUserOnlyForItsPassword()
        {
            UserService service = new UserService();

            FlowCal.Models.User user = service.ValidateUser("admin@example.com", "admin");

            Assert.Equal(1, user.Id);
            Assert.Equal("admin@example.com", user.Email);
            // A wrong password gives null rather than an exception.
            Assert.Null(service.ValidateUser("admin@example.com", "wrong"));
        }

        [Fact]
        public void GetUserListGivesFiveUsers()
        {
            var users = new UserService().GetUserList();

            Assert.Equal(5, users.Count);
            Assert.Equal("test5@test.com", users[4].Email);
        }
    }
}
