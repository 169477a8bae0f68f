/*
 * Supplies user records from two in-code sources. One account is built from the username and
 * password application settings and is used for credential checks; the other source is a fixed
 * list of five sample users.
 */
using FlowCal.Models;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace FlowCal.Services
{
    public class UserService
    {
        public FlowCal.Models.User ValidateUser(string email, string password)
        {
            List<FlowCal.Models.User> users = new List<FlowCal.Models.User>();

            string usernames = string.Empty;
            string passwords = string.Empty;
            try
            {
                usernames = ConfigurationManager.AppSettings["username"];
                passwords = ConfigurationManager.AppSettings["password"];
                users.Add(new FlowCal.Models.User() { Id = 1, Name = usernames, Email = usernames, Password = passwords });
            }
            catch {}

            // The list is empty only if reading the settings threw, and in that case null is
            // returned.
            if (users.Count > 0)
            {
                // The username setting serves as both name and email, so a match needs email equal
                // to that setting and password equal to the password setting, both compared
                // exactly and case-sensitively; otherwise null.
                return users.FirstOrDefault(x => x.Email == email && x.Password == password);
            }

            return null;

        }


        /// <summary>
        /// Builds a new list on every call, and ValidateUser never consults it.
        /// </summary>
        public List<User> GetUserList()
        {
            List<FlowCal.Models.User> users = new List<FlowCal.Models.User>();

            users.Add(new FlowCal.Models.User() { Id = 1, Email = "test1@test.com", Name = "Test 1", Password = "test" });
            users.Add(new FlowCal.Models.User() { Id = 2, Email = "test2@test.com", Name = "Test 2", Password = "test" });
            users.Add(new FlowCal.Models.User() { Id = 3, Email = "test3@test.com", Name = "Test 3", Password = "test" });
            users.Add(new FlowCal.Models.User() { Id = 4, Email = "test4@test.com", Name = "Test 4", Password = "test" });
            users.Add(new FlowCal.Models.User() { Id = 5, Email = "test5@test.com", Name = "Test 5", Password = "test" });
            return users;
        }

    }
}
