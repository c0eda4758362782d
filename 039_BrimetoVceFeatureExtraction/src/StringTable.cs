#pragma warning disable 1591

namespace Brimeto.Vce.FeatureExtraction {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class StringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brimeto.Vce.FeatureExtraction.Resources.StringTable", typeof(StringTable).Assembly);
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

        internal static string ExtractGeometry_CommandCaption {
            get {
                return ResourceManager.GetString("ExtractGeometry_CommandCaption", resourceCulture);
            }
        }
        
        internal static string PavementConditionInspection_Analysis_ErrorMessage_1 {
            get {
                return ResourceManager.GetString("PavementConditionInspection_Analysis_ErrorMessage_1", resourceCulture);
            }
        }
        
        internal static string PavementConditionInspection_ExportImages_ProgressBar_Name {
            get {
                return ResourceManager.GetString("PavementConditionInspection_ExportImages_ProgressBar_Name", resourceCulture);
            }
        }
        
        internal static string PCI_Analysis_ProgressBar_Analysis_Step {
            get {
                return ResourceManager.GetString("PCI_Analysis_ProgressBar_Analysis_Step", resourceCulture);
            }
        }
        
        internal static string PCI_Analysis_ProgressBar_Preparing_Data {
            get {
                return ResourceManager.GetString("PCI_Analysis_ProgressBar_Preparing_Data", resourceCulture);
            }
        }
        
        internal static string PCI_ProjectExplorer_Region_Name {
            get {
                return ResourceManager.GetString("PCI_ProjectExplorer_Region_Name", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Aerial {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Aerial", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_BarrierWall {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_BarrierWall", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Bollards {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Bollards", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Bridge {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Bridge", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_BuildingRefinementToolTip {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_BuildingRefinementToolTip", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Buildings {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Buildings", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_CannotRefineCaption {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_CannotRefineCaption", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_DirtRoad {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_DirtRoad", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Dividers {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Dividers", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Fences {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Fences", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Ground {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Ground", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_GroundRefinementToolTip {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_GroundRefinementToolTip", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Handrails {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Handrails", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_HardScape {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_HardScape", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_HighVegetation {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_HighVegetation", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_LowVegetation {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_LowVegetation", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_MediumVegetation {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_MediumVegetation", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_MissingClasses {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_MissingClasses", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Noise {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Noise", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Notclassified {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Notclassified", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_OutdoorFurniture {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_OutdoorFurniture", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_ParkedVehicles {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_ParkedVehicles", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_PavedRoad {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_PavedRoad", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Pedestrians {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Pedestrians", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Poles {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Poles", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_PoleSignRefinementToolTip {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_PoleSignRefinementToolTip", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_PolesSigns {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_PolesSigns", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_PowerLines {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_PowerLines", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_PowerTowers {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_PowerTowers", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Refined {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Refined", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_RoadBarriers {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_RoadBarriers", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Rocks {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Rocks", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Sidewalks {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Sidewalks", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Signs {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Signs", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_SparseObjects {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_SparseObjects", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Steps {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Steps", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Stockpiles {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Stockpiles", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Terestrial {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Terestrial", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Unclassified {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Unclassified", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_UtilityBoxes {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_UtilityBoxes", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_UtilityBuilding {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_UtilityBuilding", resourceCulture);
            }
        }
        
        internal static string PointCloudDLClassification_Water {
            get {
                return ResourceManager.GetString("PointCloudDLClassification_Water", resourceCulture);
            }
        }
        
        internal static string PointCloudRailsClassification_Ballast {
            get {
                return ResourceManager.GetString("PointCloudRailsClassification_Ballast", resourceCulture);
            }
        }
        
        internal static string PointCloudRailsClassification_GroundBuildingsStockpiles {
            get {
                return ResourceManager.GetString("PointCloudRailsClassification_GroundBuildingsStockpiles", resourceCulture);
            }
        }
        
        internal static string PointCloudRailsClassification_GroundBuildingsStockpilesRefinementToolTip {
            get {
                return ResourceManager.GetString("PointCloudRailsClassification_GroundBuildingsStockpilesRefinementToolTip", resourceCulture);
            }
        }
        
        internal static string PointCloudRailsClassification_Rails {
            get {
                return ResourceManager.GetString("PointCloudRailsClassification_Rails", resourceCulture);
            }
        }
        
        internal static string PointCloudRailsClassification_Sleeper {
            get {
                return ResourceManager.GetString("PointCloudRailsClassification_Sleeper", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_Others {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_Others", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_RebarMesh {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_RebarMesh", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_Rock {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_Rock", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_RockBolt {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_RockBolt", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_Shotcrete {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_Shotcrete", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_Signs {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_Signs", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_Tunnel {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_Tunnel", resourceCulture);
            }
        }
        
        internal static string TunnelPointCloudDLClassification_TunnelFloor {
            get {
                return ResourceManager.GetString("TunnelPointCloudDLClassification_TunnelFloor", resourceCulture);
            }
        }
    }
}
