using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// A device's outline placed in a cabinet view: its extended data holds the handle of the
    /// device symbol it shows.
    /// </summary>
    public static class DeviceViewItem
    {
        private const string AppName = "DeviceViewItem";

        /// <summary>Marks the entity as the view of the device symbol with the handle.</summary>
        public static void SetXData(Database db, Entity entity, string deviceHandle)
        {
            XDataUtility.RegAppName(db, AppName);
            entity.XData = new ResultBuffer(
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, AppName),
                new TypedValue((int)DxfCode.ExtendedDataAsciiString, deviceHandle ?? string.Empty));
        }

        /// <summary>The handle of the device symbol the entity shows, or null.</summary>
        public static string GetDeviceHandle(Entity entity)
        {
            var rb = entity?.GetXDataForApplication(AppName);
            if (rb == null) { return null; }
            var values = rb.AsArray();
            return values.Length > 1 ? values[1].Value as string : null;
        }
    }
}
