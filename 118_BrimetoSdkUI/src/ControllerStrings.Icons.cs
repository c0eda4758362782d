namespace Brimeto.Sdk.UI {
    /// <summary>The icon strings the bearing and elevation editors read, from the same resources as the others.</summary>
    internal partial class ControllerStrings {
        
        internal static string Brimeto_Vce_UI_Controls_BearingEdit_Image {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_BearingEdit_Image", resourceCulture);
            }
        }
        
        internal static string Vce_Icon_Name {
            get {
                return ResourceManager.GetString("Vce_Icon_Name", resourceCulture);
            }
        }
    }
}
