// Stand-in for the connected file service: an account that may sign in (user, organization, password).
namespace Brimeto.TccServer
{
    public class TccAccount
    {
        public TccAccount(string userName, string organization, string password)
        {
            UserName = userName;
            Organization = organization;
            Password = password;
        }

        public string UserName { get; }
        public string Organization { get; }
        public string Password { get; }
    }
}
