/*
 * A plain data record for one account, as UserService returns it.
 */
namespace FlowCal.Models
{
    public class User
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
