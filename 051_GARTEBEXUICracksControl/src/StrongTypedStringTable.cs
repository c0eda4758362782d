namespace GARTEBEX.UI.CracksControl {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StrongTypedStringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StrongTypedStringTable() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARTEBEX.UI.CracksControl.StrongTypedStringTable", typeof(StrongTypedStringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string PDCrackElm_AverageWidth_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_AverageWidth_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_AverageWidth_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_AverageWidth_DisplayName", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_ImageStation_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_ImageStation_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_ImageStation_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_ImageStation_DisplayName", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_Layer_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_Layer_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_Layer_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_Layer_DisplayName", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_Length_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_Length_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_Length_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_Length_DisplayName", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_MaximumWidth_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_MaximumWidth_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_MaximumWidth_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_MaximumWidth_DisplayName", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_MinimumWidth_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_MinimumWidth_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_MinimumWidth_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_MinimumWidth_DisplayName", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_Name_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_Name_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_Name_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_Name_DisplayName", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_ReferencedImage_Description {
            get {
                return ResourceManager.GetString("PDCrackElm_ReferencedImage_Description", resourceCulture);
            }
        }
        
        internal static string PDCrackElm_ReferencedImage_DisplayName {
            get {
                return ResourceManager.GetString("PDCrackElm_ReferencedImage_DisplayName", resourceCulture);
            }
        }
        
        internal static string RenameCrackReport_Description {
            get {
                return ResourceManager.GetString("RenameCrackReport_Description", resourceCulture);
            }
        }
        
        internal static string RenameCrackReport_Name {
            get {
                return ResourceManager.GetString("RenameCrackReport_Name", resourceCulture);
            }
        }
        
        internal static string WCrackElm_Category_Info {
            get {
                return ResourceManager.GetString("WCrackElm_Category_Info", resourceCulture);
            }
        }
        
        internal static string WCrackElm_Category_Layer {
            get {
                return ResourceManager.GetString("WCrackElm_Category_Layer", resourceCulture);
            }
        }
        
        internal static string WCrackElm_Length_DisplayPrefix {
            get {
                return ResourceManager.GetString("WCrackElm_Length_DisplayPrefix", resourceCulture);
            }
        }
        
        internal static string WCrackElm_TypeDescription {
            get {
                return ResourceManager.GetString("WCrackElm_TypeDescription", resourceCulture);
            }
        }
        
        internal static string WOrthoReferencedImage_PDOrthoReferencedImageCreator_Category {
            get {
                return ResourceManager.GetString("WOrthoReferencedImage_PDOrthoReferencedImageCreator_Category", resourceCulture);
            }
        }
        
        internal static string WOrthoReferencedImage_PDOrthoReferencedImageCreator_Description {
            get {
                return ResourceManager.GetString("WOrthoReferencedImage_PDOrthoReferencedImageCreator_Description", resourceCulture);
            }
        }
        
        internal static string WOrthoReferencedImage_PDOrthoReferencedImageCreator_Name {
            get {
                return ResourceManager.GetString("WOrthoReferencedImage_PDOrthoReferencedImageCreator_Name", resourceCulture);
            }
        }
        
        internal static string WOrthoReferencedImage_TypeDescription {
            get {
                return ResourceManager.GetString("WOrthoReferencedImage_TypeDescription", resourceCulture);
            }
        }
    }
}
