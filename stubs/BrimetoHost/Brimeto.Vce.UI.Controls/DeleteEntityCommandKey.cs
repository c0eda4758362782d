// Stand-in for Brimeto.Vce.UI.Controls.DeleteEntityCommandKey of the host application's SDK: the command key entity wrappers answer
// to when they delete their entity themselves.
namespace Brimeto.Vce.UI.Controls
{
    public static class DeleteEntityCommandKey
    {
        public const string Key = "DeleteEntity";
    }
}
