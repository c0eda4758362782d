// Part of the part's strongly-typed resource class StringTable (src/StringTable.cs): the resources the scan
// generation callbacks and the scan recovery command read that src/StringTable.cs does not name (the table's resource name is a hidden string).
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
        
        internal static string MobileMappingScanRecoveryCommandKeyName {
            get {
                return ResourceManager.GetString("MobileMappingScanRecoveryCommandKeyName", resourceCulture);
            }
        }
        
        internal static string MobileMappingScanRecoveryCommandName {
            get {
                return ResourceManager.GetString("MobileMappingScanRecoveryCommandName", resourceCulture);
            }
        }
        
        internal static string MobileMappingScanRecoveryCommandCaption {
            get {
                return ResourceManager.GetString("MobileMappingScanRecoveryCommandCaption", resourceCulture);
            }
        }
        
        internal static string MobileMappingScanRecoveryCommandHelpTopic {
            get {
                return ResourceManager.GetString("MobileMappingScanRecoveryCommandHelpTopic", resourceCulture);
            }
        }
    }
}
