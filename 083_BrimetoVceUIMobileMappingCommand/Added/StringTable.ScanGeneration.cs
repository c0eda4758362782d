// Added: the rest of the part's strongly-typed resource class StringTable (src/StringTable.cs): the resources the scan
// generation callbacks read that the first commit's class does not name (the table's resource name is a hidden string).
namespace Brimeto.Vce.UI.MobileMappingCommands {
    
    internal partial class StringTable {
        
        internal static string RVProcessScansCmd_KeyName {
            get {
                return ResourceManager.GetString("RVProcessScansCmd_KeyName", resourceCulture);
            }
        }
        
        internal static string ThreadStateException {
            get {
                return ResourceManager.GetString("ThreadStateException", resourceCulture);
            }
        }
    }
}
