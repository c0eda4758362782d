// Stand-in for Brimeto.Vce.Gem.ConstructionMaterialCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Gem
{
    /// <summary>The project's construction materials.</summary>
    public class ConstructionMaterialCollection : Brimeto.Vce.Core.DataFormat.ConstructionMaterialDataFormat
    {
        public ConstructionMaterialCollection(uint serialNumber) : base(serialNumber) { }
    }
}
