// Stand-in for Brimeto.Vce.Persistence.IBaselineRecorder of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Persistence
{
    /// <summary>Records the revision each component had when the project was read, to tell later what changed.</summary>
    public interface IBaselineRecorder
    {
        void Add(uint serialNumber, uint revision);
    }
}
