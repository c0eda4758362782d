// Stand-in for the entries of the host application's command id table (AppCmd): the key a command is registered under.
namespace Brimeto.Vce.UI.UIManager
{
    public sealed class AppCmdId
    {
        public AppCmdId(string id) { Id = id; }

        public string Id { get; }
    }
}
