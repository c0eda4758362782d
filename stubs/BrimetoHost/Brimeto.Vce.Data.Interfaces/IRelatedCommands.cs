// Stand-in for Brimeto.Vce.Data.Interfaces.IRelatedCommands of the host application's SDK: an exporter that offers other commands beside it (their keys).
namespace Brimeto.Vce.Data.Interfaces
{
    public interface IRelatedCommands
    {
        string[] RelatedCommands { get; }
    }
}
