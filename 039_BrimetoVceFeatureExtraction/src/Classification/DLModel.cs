/*
 * Describes a deep learning classification model stored in a folder. The constructor first reads
 * the folder's model_info.json to fill the name and output classes. It then matches the folder
 * path against the factory's known model paths to choose the model type and its class refinements.
 * Setting the type pushes it into every output class, so the classes follow the model.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.FeatureExtraction.Classification
{
    public class DLModel : IDLClassificationModel
    {
        private string modelName;

        public string Name
        {
            get => modelName;
            set => modelName = value;
        }

        private readonly string modelPath;

        public string Path => modelPath;

        private DLModelType modelType;

        public DLModelType Type
        {
            get => modelType;
            set
            {
                modelType = value;
                // OutputClasses must already be filled, because each class receives the new type.
                OutputClasses.ForEach(SetClassType);
            }
        }

        private List<IDLOutputClass> outputClasses;

        public List<IDLOutputClass> OutputClasses
        {
            get => outputClasses;
            set => outputClasses = value;
        }

        public List<ClassRefinement> AvailableRefinements => availableRefinements;

        private readonly List<ClassRefinement> availableRefinements = new List<ClassRefinement>();

        public DLModel(string modelFolderPath)
        {
            modelPath = modelFolderPath;
            // Must run before Type is set below, since the Type setter iterates OutputClasses.
            GetModelInfo();

            if (modelFolderPath == DLModelFactory.TerrestrialModelPath)
            {
                Type = DLModelType.Terrestrial;
                availableRefinements = DLModelFactory.GetRefinements(new[]
                    {DLModelFactory.SupportedRefinements.Ground, DLModelFactory.SupportedRefinements.Poles, DLModelFactory.SupportedRefinements.Buildings});
            }
            else if (modelFolderPath == DLModelFactory.AerialModelPath)
            {
                Type = DLModelType.Aerial;
                availableRefinements = DLModelFactory.GetRefinements(new[] {DLModelFactory.SupportedRefinements.GroundBuildingsStockpiles});
            }
            else if (modelFolderPath == DLModelFactory.TunnelModelPath)
            {
                Type = DLModelType.Tunnel;
                // Tunnel models expose null here rather than an empty list.
                availableRefinements = null;
            }
            else
            {
                // Unknown folders keep the empty refinement list from the field initializer.
                Type = DLModelType.Default;
            }
        }

        /// <summary>
        /// Opens .json file from a classification folder to get model information which includes model name and list of classes.
        /// </summary>
        private void GetModelInfo()
        {
            var files = Directory.GetFiles(Path);
            // If no model_info.json exists, jsonFile is null and File.ReadAllText throws.
            string jsonFile = files.FirstOrDefault(path => System.IO.Path.GetFileName(path) == "model_info.json");
            Name = System.IO.Path.GetFileName(Path);

            var parsed = JObject.Parse(File.ReadAllText(jsonFile));
            var miscInfoIntVal = parsed.SelectToken("classification.classes")
                .ToObject<Dictionary<string, List<int>>>();
            // Only the second list value becomes the class number; e.g. {"a":[5,3],"b":[6,3]}
            // gives (5,3,"a") and (6,3,"b"), and grouping on 3 keeps the last one enumerated, "b".
            var temp = miscInfoIntVal.Select(x => (x.Value[0], x.Value[1], x.Key)).ToList();
            temp = temp.GroupBy(key => key.Item2).Select(x => x.LastOrDefault()).ToList();

            // Classes numbered 0 or 1 never become outputs.
            var notClassifiedRegions = new[] {1, 0};

            var rnd = new System.Random();
            // Colors are random each run, each channel 0 to 254; ModelType is still the default
            // here until the constructor sets Type.
            OutputClasses = temp.Where(a => !notClassifiedRegions.Contains(a.Item2))
                .Select(a => new DLOuputClass
                {
                    Name = a.Item3,
                    Number = a.Item2,
                    ModelType = Type,
                    IsSelected = true,
                    Color = System.Drawing.Color.FromArgb(rnd.Next(255), rnd.Next(255), rnd.Next(255))
                }).Cast<IDLOutputClass>().ToList();
        }

        /// <summary>
        /// Casts each entry to DLOuputClass to write the current model type.
        /// </summary>
        private void SetClassType(IDLOutputClass classType) => ((DLOuputClass)classType).ModelType = modelType;
    }
}
