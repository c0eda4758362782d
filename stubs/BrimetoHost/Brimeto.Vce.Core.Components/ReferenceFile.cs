// Stand-in for Brimeto.Vce.Core.Components.ReferenceFile of the host application's SDK: a file referenced by the
// project, whose own project is loaded beside it.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Core.Components
{
    public class ReferenceFile : EntityBase
    {
        public ReferenceFile(uint serialNumber) : base(serialNumber) { }

        public string FileName { get; set; }

        /// <summary>The project loaded from the referenced file; none until it is loaded.</summary>
        public IProject ReferenceProject { get; set; }
    }
}
