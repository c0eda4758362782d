// Part of the part's strongly-typed resource class StringTable (src/StringTable.cs): the resources the MX7 manual
// camera calibration panel reads that src/StringTable.cs does not name (the table's resource name is a hidden string).
namespace Brimeto.Vce.UI.MobileMappingCommands {
    
    internal partial class StringTable {
        
        internal static string CameraControlDataNotFound {
            get {
                return ResourceManager.GetString("CameraControlDataNotFound", resourceCulture);
            }
        }
        
        internal static string Im720ControlDiskDataMissing {
            get {
                return ResourceManager.GetString("Im720ControlDiskDataMissing", resourceCulture);
            }
        }
    }
}
