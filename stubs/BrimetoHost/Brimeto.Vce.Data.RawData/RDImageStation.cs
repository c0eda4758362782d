// Stand-in for Brimeto.Vce.Data.RawData.RDImageStation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A station an imaging instrument stood on, with the images it took there.</summary>
    public class RDImageStation : RDStation
    {
        public RDImageStation(uint serialNumber) : base(serialNumber) { }

        /// <summary>The images taken from this station.</summary>
        public List<RDStation> Images { get; } = new List<RDStation>();
    }
}
