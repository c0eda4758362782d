// Stand-in for Brimeto.Vce.Interfaces.Commands.IGeoidRecord of the host application's SDK: a geoid model.
namespace Brimeto.Vce.Interfaces.Commands
{
    public interface IGeoidRecord
    {
        string Name { get; }
    }
}
