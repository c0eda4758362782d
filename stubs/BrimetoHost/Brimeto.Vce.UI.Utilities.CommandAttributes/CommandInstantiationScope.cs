// Stand-in for Brimeto.Vce.UI.Utilities.CommandAttributes.CommandInstantiationScope of the host application's SDK: how long one
// instance of a command lives.
namespace Brimeto.Vce.UI.Utilities.CommandAttributes
{
    public enum CommandInstantiationScope
    {
        Application,
        Project,
        Invocation
    }
}
