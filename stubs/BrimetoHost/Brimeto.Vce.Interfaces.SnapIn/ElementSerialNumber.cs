// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ElementSerialNumber of the host application's SDK: serial numbers with a meaning of their own.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public enum ElementSerialNumber : uint
    {
        /// <summary>No container: the data is in the project itself.</summary>
        None = 0
    }
}
