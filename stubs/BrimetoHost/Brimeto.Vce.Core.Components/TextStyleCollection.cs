// Stand-in for Brimeto.Vce.Core.Components.TextStyleCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>The project's text styles (MandatoryContainers.TextStyles).</summary>
    public class TextStyleCollection : EntityContainerBase
    {
        public TextStyleCollection(uint serialNumber) : base(serialNumber) { }
    }
}
