// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISnapInBasic of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Values every snap-in shares.</summary>
    public static class ISnapInBasic
    {
        /// <summary>The serial number no entity has: "none".</summary>
        public const uint InvalidSerialNumber = 0;
    }
}
