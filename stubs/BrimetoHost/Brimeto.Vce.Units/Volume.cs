// Stand-in for Brimeto.Vce.Units.Volume of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's volume units.</summary>
    public class Volume : VolumeUnits
    {
            /// <summary>Raised when the volume unit changes.</summary>
        public event UnitChangeEventHandler UnitChangeEvent;

        public void OnUnitChanged() => UnitChangeEvent?.Invoke(this);
    }
}
