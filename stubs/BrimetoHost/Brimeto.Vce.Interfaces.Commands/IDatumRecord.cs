// Stand-in for Brimeto.Vce.Interfaces.Commands.IDatumRecord of the host application's SDK: a datum and the kind of record it is.
namespace Brimeto.Vce.Interfaces.Commands
{
    public interface IDatumRecord
    {
        string Name { get; }
        csdRecordTypes Type { get; }
    }
}
