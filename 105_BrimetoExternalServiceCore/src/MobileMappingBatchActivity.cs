/*
 * Metadata for an activity, exposed through the Activity attribute: a fixed name, Guid, version
 * and description, plus the input and output parameter schemas, all of whose entries are
 * string-typed.
 */
using System;
using System.Collections.Generic;
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core
{
    [Activity]
    public class MobileMappingBatchActivity : IActivityDeclaration
    {
        public string Name { get; } = "Brimeto.MobileMapping.Batch";

        /// <summary>
        /// Tied to Version, so only the current version is accepted; raising Version raises this
        /// minimum with it.
        /// </summary>
        public int MinimumSupportedVersion => Version;
        public int Version => 1;

        public string Description { get; } = @"This activity unzip the selected batch file, extracts the datetimes listed of trips, finds the videos associated with the datetimes, converts the videos to .mp4 with hevc/aac codec, stabilizes the videos with OpenCV, uploads to Brimeto Connect project that was provided in input. When the job is finished all the file in the temp directory will be removed.";

        /// <summary>
        /// Expression-bodied, so each read builds a new dictionary; only download-token is
        /// explicitly marked optional.
        /// </summary>
        public IReadOnlyDictionary<string, ParameterMetadata> InputParameters => new Dictionary<string, ParameterMetadata>
        {
            ["file-id"] = new ParameterMetadata {Type = ParameterTypes.String},
            ["file-path"] = new ParameterMetadata {Type = ParameterTypes.String},
            ["destination-id"] = new ParameterMetadata {Type = ParameterTypes.String},
            ["download-token"] = new ParameterMetadata {Type = ParameterTypes.String, Required = false}
        };

        /// <summary>
        /// Also rebuilt on every read; status has no Required setting, while extract-directory and
        /// detail are marked optional.
        /// </summary>
        public IReadOnlyDictionary<string, ParameterMetadata> OutputParameters => new Dictionary<string, ParameterMetadata>
        {
            ["status"] = new ParameterMetadata {Type = ParameterTypes.String},
            ["extract-directory"] = new ParameterMetadata {Type = ParameterTypes.String, Required = false},
            ["detail"] = new ParameterMetadata {Type = ParameterTypes.String, Required = false},
        };

        /// <summary>
        /// A fixed Guid, so every instance reports the same identity.
        /// </summary>
        public Guid Id { get; } = new Guid("0846790E-1C83-4DCB-9177-2E72932305BD");
    }
}
