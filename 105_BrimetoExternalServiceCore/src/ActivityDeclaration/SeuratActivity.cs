/*
 * Declares the Seurat activity. Unlike the Clarity declaration, its Id and both parameter schemas
 * are produced by getters that build new objects on each access, so two reads give equal but
 * separate instances. TryValidateInput reads InputParameters once per call through its foreach.
 */
using System;
using System.Collections.Generic;
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.ActivityDeclaration
{
    [Activity]
    public class SeuratActivity : IActivityDeclaration, IActivity
    {
        /// <summary>
        /// The Guid is parsed from the literal on every access; the values compare equal, though
        /// each is a new struct.
        /// </summary>
        public Guid Id => new Guid("2727c033-3811-49ef-8eed-448017c8a317");

        public string Name => "Seurat";

        public string Description => "Seurat ImageGen服务";

        /// <summary>
        /// Declared ahead of Version but only reads it, so the two always match.
        /// </summary>
        public int MinimumSupportedVersion => this.Version;

        public int Version => 1;

        /// <summary>
        /// A new dictionary and new metadata objects are built per read, so a change made through a
        /// cast to Dictionary would not be seen on the next read.
        /// </summary>
        public IReadOnlyDictionary<string, ParameterMetadata> InputParameters
        {
            get
            {
                // All six inputs are required strings, so omitting "cookies" or passing it as a
                // number fails validation.
                return new Dictionary<string, ParameterMetadata>
                {
                    {
                        "options",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "modelS3Urn",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "output",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "outputPath",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "metadata",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "cookies",new ParameterMetadata { Type = ParameterTypes.String }
                    }
                };
            }
        }

        public IReadOnlyDictionary<string, ParameterMetadata> OutputParameters
        {
            get
            {
                // Uses the key "metafile" in lowercase and "location" where the Clarity
                // declaration uses "metaFile" and "echoPath"; the default comparer is
                // case-sensitive.
                return new Dictionary<string, ParameterMetadata>
                {
                    {
                        "image", new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "location",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "settings",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "outputPath",new ParameterMetadata { Type = ParameterTypes.String }
                    },
                    {
                        "metafile",new ParameterMetadata { Type = ParameterTypes.String }
                    }
                };
            }
        }
    }
}
