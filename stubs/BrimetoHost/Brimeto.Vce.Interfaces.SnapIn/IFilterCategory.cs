// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IFilterCategory of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>An entity that stands for a logical filter (a category of entities) rather than a real member, such as a layer filter.</summary>
    public interface IFilterCategory
    {
        /// <summary>The category; empty for an ordinary member.</summary>
        string FilterCategory { get; }
    }
}
