// Stand-in for Brimeto.Vce.Interfaces.Core.ProjectFixedSerial of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>The serial numbers a project reserves: those below the first one the concordance gives a member name no member.</summary>
    public static class ProjectFixedSerial
    {
        /// <summary>The first serial number of a member (the stand-in's concordance counts from it).</summary>
        public const uint SnapInSerialNumberBase = 100;

        public const uint SerialNumberFirst = SnapInSerialNumberBase;

        public static bool IsNotSnapInSerialNumber(uint serialNumber) => serialNumber < SnapInSerialNumberBase;
    }
}
