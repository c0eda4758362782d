// Stand-in for Brimeto.Vce.Interfaces.Client.CommandGranularity of the host application's SDK, as 094's designer commands name it: the
// host stand-in keeps the undo granularity in Brimeto.Vce.Core (other parts name it there), so here its values are that enum's.
namespace Brimeto.Vce.Interfaces.Client
{
    public static class CommandGranularity
    {
        public const Brimeto.Vce.Core.CommandGranularity Project = Brimeto.Vce.Core.CommandGranularity.Project;
        public const Brimeto.Vce.Core.CommandGranularity Transaction = Brimeto.Vce.Core.CommandGranularity.Transaction;
        public const Brimeto.Vce.Core.CommandGranularity Execute = Brimeto.Vce.Core.CommandGranularity.Command;
    }
}
