namespace Brimeto.Sdk.UI {
    internal partial class StringTable {
        
        internal static string VariableOffsetLineCommand_NoElevationAtIntersection {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("​", 60674), resourceCulture);
            }
        }
        
        internal static string VariableOffsetLineCommand_NoPointProjected {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("​", 57902), resourceCulture);
            }
        }
        
        internal static string VariableOffsetLineCommand_ReferenceLineRequired {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("​", 60447), resourceCulture);
            }
        }
        
        internal static string VariableOffsetLineCommand_ReferenceLineWrongType {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("​", 63036), resourceCulture);
            }
        }
        
        internal static string VariableOffsetLineCommand_ReferenceLineWrongUcs {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("​", 61260), resourceCulture);
            }
        }

        internal static string Yes {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("​", 63381), resourceCulture);
            }
        }
    }
}
