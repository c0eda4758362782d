/*
 * Holds the lookup tables and folder paths used to load deep-learning point-cloud classification
 * models, and turns model folders into DLModel objects with display names and colors. ReadModel is
 * the single loading path: it checks that the folder holds the required weight and network files,
 * builds a DLModel from it, replaces the model name with its display name, and, for models that
 * are not of Object type, overwrites each output class's name and color from SupportedClassDict.
 * ReadModels, GetTerrestrialModel and the static model properties all go through ReadModel. Both
 * dictionary properties build a new dictionary on every access, so each caller gets its own copy
 * and changes to it are not shared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using Brimeto.DiskIO;
using Brimeto.eCog.API;
using Brimeto.Vce.Databus.ShoeBox;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.FeatureExtraction.Classification
{
    /// <summary>
    /// A class to create deeplearning models in runtime using the supplied Classes types. Can also parse models outside of the installation *For parsing. 
    /// </summary>
    public partial class DLModelFactory
    {
        /// <summary>
        /// The member values are the class numbers that models report. ReadModel casts each output
        /// class's Number straight to this enum, so the values need not be contiguous and the order
        /// of members has no meaning.
        /// </summary>
        public enum ClassificationNumbers
        {
            /// <summary>
            /// Unclassified has the value 0, so it is also what default(ClassificationNumbers) and
            /// an uninitialised field of this type hold.
            /// </summary>
            Unclassified = 0,
            Notclassified = 1,
            PavedRoad=11,
            DirtRoad=64,
            Stockpiles=71,
            Ground = 2,
            Sidewalks=82,
            LowVegetation = 3,
            MediumVegetation = 4,
            HighVegetation = 5,            
            Buildings = 6,
            UtilityBuilding =67,
            UtilityBoxes =68,
            Poles=65,
            Bollards=70,
            PowerTowers=15,
            PowerLines=14,
            Noise=7,
            Pedestrians=72,
            Steps=73,
            Handrails=74,
            ParkedVehicles=75,
            Bridge=76,
            Water=9,
            Rocks=77,
            OutdoorFurniture=78,
            Dividers=79,
            RoadBarriers=80,
            BarrierWall=81,
            Signs=66,
            HardScape = 83,
            SparseObjects=84,
            /// <summary>
            /// Sleeper, Ballast and Rails are the only members with no entry in SupportedClassDict.
            /// ReadModel therefore throws KeyNotFoundException for a non-Object model whose output
            /// classes carry 240, 241 or 16.
            /// </summary>
            Sleeper=240,
            Ballast=241,
            Rails=16,
            RockSurface=88,
            RebarMesh=86,
            Shotcrete=85,
            RockBolt=87
        }
        /// <summary>
        /// No explicit values are given, so the members take 0 to 3 in declaration order;
        /// reordering them changes their numeric values.
        /// </summary>
        public enum SupportedRefinements
        {
            Ground,
            Poles,
            Buildings,
            GroundBuildingsStockpiles
        }

        /// <summary>
        /// Returns a Dictionary of the display names for the default models, keyed by their model name. 
        /// </summary>
        public static Dictionary<string, string> DefaultModelNames
        {
            // A fresh dictionary is built on each get, so a caller may add or remove entries
            // without affecting later readers.
            get
            {
                // The keys use the default case-sensitive ordinal string comparer, so a model's
                // Name must match a key exactly, including letter case, for ReadModel's lookup to
                // succeed.
                return new Dictionary<string, string>()
                {
                    ["F47073F4-AD3E-459D-BE21-D130B3B15FE4"] = StringTable.PointCloudDLClassification_Terestrial,
                    ["2D60E1D9-49C0-42DE-9A7E-267BFE02674E"] = StringTable.PointCloudDLClassification_Aerial,
                    ["2309AD2E-1C12-422F-9153-91C7446F7F90"] = StringTable.TunnelPointCloudDLClassification_Tunnel,
                }; 
            }
        }

        /// <summary>
        /// Returns a Dictionary of the Names and Color for all Supported ClassificationNumbers currently supported by the FactoryModel. 
        /// </summary>
        public static Dictionary<ClassificationNumbers, (string Name, System.Drawing.Color Color, string ToolTip)> SupportedClassDict
        {
            // The whole table is rebuilt on every get, and ReadModel reads it twice per output
            // class, once for Name and once for Color.
            get 
            {
                // Each value is a (Name, Color, ToolTip) tuple. ReadModel copies only Name and
                // Color onto output classes; ToolTip is read only by callers of this property.
                return new Dictionary<ClassificationNumbers, (string Name, System.Drawing.Color Color, string ToolTip)>
                {
                    // Several classes share a color (Gray, Magenta, BlueViolet and CornflowerBlue
                    // all repeat), so a color alone cannot be mapped back to one class number.
                    [ClassificationNumbers.PavedRoad] = (StringTable.PointCloudDLClassification_PavedRoad, Color.Black,"Asphalt, Cobblestone, Gravel or Concrete road surface."),
                    [ClassificationNumbers.DirtRoad] = (StringTable.PointCloudDLClassification_DirtRoad, Color.Brown,"Dirt trail, trodden foot or cycle path we often add this to the ground class and it later gets dissolved."),
                    [ClassificationNumbers.Stockpiles] = (StringTable.PointCloudDLClassification_Stockpiles, Color.Bisque,"Sand stockpiles or haystacks."),
                    [ClassificationNumbers.Ground] = (StringTable.PointCloudDLClassification_Ground, Color.FromArgb(186,186,186),"Flat or smooth ground surface such as grass; Has to be on the same level as parking lots, as it is often used along those. For steep terrain we often need specific models."),
                    [ClassificationNumbers.Sidewalks] = (StringTable.PointCloudDLClassification_Sidewalks, Color.Gray,"Pedestrian sidewalk; Often this gets merged into paved road and dissolved."),
                    [ClassificationNumbers.LowVegetation] = (StringTable.PointCloudDLClassification_LowVegetation, Color.FromArgb(105,105,105),"Bushes and Vegetation lower than around 3 meters from ther surface."),
                    [ClassificationNumbers.MediumVegetation] = (StringTable.PointCloudDLClassification_MediumVegetation, Color.FromArgb(0,142,0),"Bushes and Vegetation aerial between 2,7 and 4.5 meters from the surface."),
                    [ClassificationNumbers.HighVegetation] = (StringTable.PointCloudDLClassification_HighVegetation, Color.FromArgb(0,64,0),"Trees and vegetation to such as forrests."),
                    [ClassificationNumbers.Buildings] = (StringTable.PointCloudDLClassification_Buildings, Color.Blue, "House, free standing (outdoor) buildings; When a standardized user input refinement for bulidings is applied this class gets wiped out and merged in with 'UtilityBuilding'."),
                    [ClassificationNumbers.UtilityBuilding] = (StringTable.PointCloudDLClassification_UtilityBuilding, Color.BlueViolet, "Non habitable construction such as cages, cabins or shelters."),
                    [ClassificationNumbers.UtilityBoxes] = (StringTable.PointCloudDLClassification_UtilityBoxes, Color.BlueViolet, "Cabinet, power box, telecom box, telephone junction box or electric outlet."),
                    [ClassificationNumbers.Poles] = (StringTable.PointCloudDLClassification_Poles, Color.Red, "Pole shaped objects with the footprint of a pole; Shaped by fence, utility, street light and trees are often dissolved."),
                    [ClassificationNumbers.Bollards] = (StringTable.PointCloudDLClassification_Bollards, Color.Maroon, "Short round metal posts typically inserted into the ground in order to separate the row(s) for people and bicycles from motorized traffic."),
                    [ClassificationNumbers.PowerTowers] = (StringTable.PointCloudDLClassification_PowerTowers, Color.Gray, "Tower for power transmission."),
                    [ClassificationNumbers.PowerLines] = (StringTable.PointCloudDLClassification_PowerLines, Color.Yellow,"Cable for power transmission."),
                    [ClassificationNumbers.Noise] = (StringTable.PointCloudDLClassification_Noise, Color.LightGray, "Outliers."),
                    [ClassificationNumbers.Pedestrians] = (StringTable.PointCloudDLClassification_Pedestrians, Color.CornflowerBlue, "People; *Present in outdoor models only (TaskDL_DTM_3_5.dlc)."),
                    [ClassificationNumbers.Steps] = (StringTable.PointCloudDLClassification_Steps, Color.Gray, "Trappen."),
                    [ClassificationNumbers.Handrails] = (StringTable.PointCloudDLClassification_Handrails, Color.Magenta, "Handrail; This class gets dissolved into the 'Bridge' class."),
                    [ClassificationNumbers.ParkedVehicles] = (StringTable.PointCloudDLClassification_ParkedVehicles, Color.Aqua, "Parked vehicles."),
                    [ClassificationNumbers.Bridge] = (StringTable.PointCloudDLClassification_Bridge, Color.Gray, "Bridge."),
                    [ClassificationNumbers.Water] = (StringTable.PointCloudDLClassification_Water, Color.DodgerBlue, "Lakes, puddles, ponds or sea surface."),
                    [ClassificationNumbers.Rocks] = (StringTable.PointCloudDLClassification_Rocks, Color.Gray, "Rock sculpture, block, boulder or earth mound; Present in outdoor models only (TaskDL_DTM_3_5.dlc)."),
                    [ClassificationNumbers.OutdoorFurniture] = (StringTable.PointCloudDLClassification_OutdoorFurniture, Color.Magenta, "Bench, picnic or similar; This class gets merged into 'Hardscape'."),
                    [ClassificationNumbers.Dividers] = (StringTable.PointCloudDLClassification_Dividers, Color.CornflowerBlue, "Divider for lines."),
                    [ClassificationNumbers.RoadBarriers] = (StringTable.PointCloudDLClassification_RoadBarriers, Color.DarkOrange, "Barrier, railing or roadside fence."),
                    [ClassificationNumbers.BarrierWall] = (StringTable.PointCloudDLClassification_BarrierWall, Color.Magenta, "Input constraints (TaskDL_DTM_6_8_barriers_input.dcw)."),
                    [ClassificationNumbers.Signs] = (StringTable.PointCloudDLClassification_Signs, Color.Cyan, "Traffic sign."),
                    [ClassificationNumbers.HardScape] = (StringTable.PointCloudDLClassification_HardScape, Color.Magenta,"Fake grass, artificial turf or synthetic lawn."),
                    [ClassificationNumbers.SparseObjects] = (StringTable.PointCloudDLClassification_SparseObjects, Color.Magenta , "Hangers, hooks, rails, poles, bench, decorative hedges or similar."),
                    [ClassificationNumbers.Unclassified] = (StringTable.PointCloudDLClassification_Unclassified, Color.FromArgb(25, 26, 34), "Custom model runtime warnings for non matching classifications. We add this to 'Notclassified'."),
                    [ClassificationNumbers.Notclassified] = (StringTable.PointCloudDLClassification_Notclassified, Color.LightGray,"Points without class."),
                    [ClassificationNumbers.RockSurface] = (StringTable.TunnelPointCloudDLClassification_Rock, Color.Purple,"Rock, zone ground material, rock wall, rock ceiling or arch."),
                    [ClassificationNumbers.Shotcrete] = (StringTable.TunnelPointCloudDLClassification_Shotcrete, Color.Gray,"Smooth concrete material on walls and ceilings."),
                    [ClassificationNumbers.RockBolt] = (StringTable.TunnelPointCloudDLClassification_RockBolt, Color.Green,"Long round bar with a plate on one end and a nut end drilled into the rock wall."),
                    [ClassificationNumbers.RebarMesh] = (StringTable.TunnelPointCloudDLClassification_RebarMesh, Color.FromArgb(34, 180, 15),"Round bar of steel with mesh shape surface."),
                };
            }
            
        }

        /// <summary>
        /// Returns the complete path to the runtime directory containing the defaultmodels. 
        /// </summary>
        public static string DefaultModelsPath => Path.Combine(ECognitionApi.EnginePath(), "Models"); 
        /// <summary>
        /// Returns the complete path to the runtime directory containing the rulesets. 
        /// </summary>
        public static string DefaultRulesetsPath => Path.Combine(ECognitionApi.EnginePath(), "rulesets");
        /// <summary>
        /// Returns the complete path to the runtime directory containing the TerestrialModel. 
        /// </summary>
        public static string TerrestrialModelPath => Path.Combine(DefaultModelsPath, "Terrestrial.dle.lock");
        
        /// <summary>
        /// Returns the complete path to the runtime directory containing the AeriaModel. 
        /// </summary>
        public static string AerialModelPath => Path.Combine(DefaultModelsPath, "TaskDL_ULS_A10.lock");
        /// <summary>
        /// Returns the complete path to the runtime directory containing the TunnelModel. 
        /// </summary>
        public static string TunnelModelPath => Path.Combine(Path.Combine(DefaultRulesetsPath, "DLModels"), "Tunnel -- 20210303.dlc");

        /// <summary>
        /// Returns the complete path to the user directory containing saved models. 
        /// </summary>
        public static string ModelSaveFolder => Path.Combine(SearchPath.DefaultProjectDataPath, "Classifier");

        /// <summary>
        /// Returns the current TerrestrialModel
        /// </summary>
        /// <returns></returns>
        public DLModel GetTerrestrialModel()
        {
            // Calls the static ReadModel on the terrestrial model path and gives the same result
            // as the static TerrestrialModel property, including null when that folder fails
            // IsModelValid.
            return ReadModel(TerrestrialModelPath); 
        }

        /// <summary>
        /// Reads a list of paths and parses them as models. 
        /// </summary>
        /// <param name="paths"></param>
        /// <returns></returns>
        public static List<DLModel> ReadModels(string[] paths)
        {
            // The order of paths is kept in the result, and an empty array gives an empty list; a
            // null array throws at paths.Length.
            var models = new List<DLModel>();
            for(int i = 0; i < paths.Length; i++)
            {
                string path = paths[i];
                // ReadModel returns null for folders that fail IsModelValid, so those entries are
                // skipped rather than added as nulls. The model that is added comes from a second
                // ReadModel call on the same path.
                if (ReadModel(path) != null)
                {
                    models.Add(ReadModel(path));
                }
            }
            return models;
        }
        /// <summary>
        /// Parses a .lock file into a DeepLearning Model that conforms with the basic design of Dl-Model Factory and can be added to the runtime Feature-Extraction Plugin. 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DLModel ReadModel(string path)
        {
            // The file check runs before the DLModel constructor, so that constructor only ever
            // sees folders that contain all five required files.
            if(!IsModelValid(path))
            {
                return null; 
            }
            // The DLModel is built from the folder. Its Name, Type and OutputClasses are then read
            // or changed below, so the constructor must already have filled them in.
            var model = new DLModel(path);  
            // The name read from the model must be a key of DefaultModelNames, or the indexer
            // throws KeyNotFoundException. On success the name is replaced with the localised
            // display string; for example, a model whose name equals the first GUID key gets the
            // terrestrial display name.
            model.Name = DefaultModelNames[model.Name];
            // Object-type models are returned after renaming only, so they keep whatever class
            // names and colors the constructor gave their output classes.
            if(model.Type == DLModelType.Object)
            {
                return model;
            }
            // Every output class of the other model types is renamed and recolored in place, so
            // the model that is returned shows the names and colors from SupportedClassDict rather
            // than those stored in the folder.
            foreach (IDLOutputClass outputClass in model.OutputClasses)
            {
                // Casting an int to the enum never fails, even for a number with no named member.
                // The dictionary lookup throws for any number without an entry; for example, an
                // output class numbered 11 becomes PavedRoad, while 16 (Rails) throws.
                outputClass.Name = SupportedClassDict[(ClassificationNumbers)outputClass.Number].Name;
                outputClass.Color = SupportedClassDict[(ClassificationNumbers)outputClass.Number].Color;
            }
            return model; 
        }

        /// <summary>
        /// Checks if a given path contains a valid DeepLearning model. 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsModelValid(string path)
        {
            // These are the five file names that must all sit directly inside the model folder;
            // subfolders are not searched.
            var paths = new[] { "config.dl_weights", "config.ubq_weights", "config.tubq_weights", "network_large.pb", "network_small.pb" };
            // All stops at the first missing file. A folder holding only four of the five files,
            // or a path that does not exist, gives false. Only the presence of the files is
            // checked, not what they contain.
            return paths.All(a => File.Exists(Path.Combine(path, a)));
        }


        /// <summary>
        /// Returns the current AeriaModel
        /// </summary>
        /// <returns></returns>
        public static DLModel AerialModel => ReadModel(AerialModelPath);
        /// <summary>
        /// Returns the current TerrestrialModel
        /// </summary>
        /// <returns></returns>
        public static DLModel TerrestrialModel => ReadModel(TerrestrialModelPath);

        /// <summary>
        /// Returns the current TunnelModel
        /// </summary>
        /// <returns></returns>
        public static DLModel TunnelModel => ReadModel(TunnelModelPath);

        /// <summary>
        /// Returns the custom set of models found in the default folder. 
        /// </summary>
        public static List<DLModel> CustomModels => ReadModels(Directory.GetDirectories(ModelSaveFolder,"*", SearchOption.TopDirectoryOnly)); 
        
    }

}
