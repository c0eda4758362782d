/*
 * Declares the Clarity activity: a fixed id, name, version and the input and output parameter
 * schemas that TryValidateInput reads. The schema dictionaries are built once per instance in
 * readonly fields, so the getters return the same objects on every call.
 */
using System;
using System.Collections.Generic;
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.ActivityDeclaration
{
    [Activity]
    public class ClarityActivity : IActivityDeclaration, IActivity
    {
        /// <summary>
        /// Id returns this stored value, so every call on an instance yields the same Guid.
        /// </summary>
        private readonly Guid _id = new Guid("5a0b3bab-a498-4162-83ec-320a3f271dd0");
        /// <summary>
        /// Every input is required except ScenePath. CaptureSingleImage and LaunchReview must be
        /// bool and the rest strings, CaptureDownSamplingScale included, so a numeric 0.5 fails
        /// validation while "0.5" passes.
        /// </summary>
        private readonly IReadOnlyDictionary<string, ParameterMetadata> _inputParameters =
            new Dictionary<string, ParameterMetadata>
            {
                {
                    "VisionCYRAREXPath",new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "CaptureFolder",new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "CaptureSingleImage",new ParameterMetadata { Type = ParameterTypes.Bool }
                },
                {
                    "LaunchReview",new ParameterMetadata { Type = ParameterTypes.Bool }
                },
                {
                    "CaptureFilenameBase",new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "CaptureDownSamplingScale",new ParameterMetadata { Type = ParameterTypes.String }
                },                
                {
                    "Collection",new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "ScenePath",new ParameterMetadata { Type = ParameterTypes.String, Required = false }
                },
            };
        /// <summary>
        /// All four outputs are declared as strings, and the names are matched by case, so
        /// "metaFile" and "metafile" are different keys.
        /// </summary>
        private readonly IReadOnlyDictionary<string, ParameterMetadata> _outputParameters =
            new Dictionary<string, ParameterMetadata>
            {
                {
                    "image", new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "echoPath",new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "settings",new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "metaFile",new ParameterMetadata { Type = ParameterTypes.String }
                }, 
            };


        /// <summary>
        /// The property exposes the readonly field rather than building a Guid on each call, unlike
        /// the Seurat declaration.
        /// </summary>
        public Guid Id => this._id;

        public string Name => "Clarity";

        public string Description => "Clarity ImageGen服务";

        public IReadOnlyDictionary<string, ParameterMetadata> InputParameters => _inputParameters;

        public IReadOnlyDictionary<string, ParameterMetadata> OutputParameters => _outputParameters;


        /// <summary>
        /// MinimumSupportedVersion reads this value, so raising it to 2 also makes 2 the minimum.
        /// </summary>
        public int Version => 1;

        public int MinimumSupportedVersion => this.Version;
    }
}
