// Stands in for the B-rite runtime command library (bcnet): the signed-in user it reports.
namespace bcnet
{
    public class User
    {
        public string UserId { get; set; } = string.Empty;

        public string FirebaseUserId { get; set; } = string.Empty;

        public string UserName { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;
    }
}
