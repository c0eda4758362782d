/*
 * Declares an activity that takes a string under "clv" plus optional path strings, and returns
 * string arrays under the same path keys. The input table has eleven entries: "clv", eight
 * file-path keys, and tmpdPath and tmpfilePath. The output table reuses the eight file-path keys,
 * each typed as a string array and marked not required, so one key carries a single string on
 * input but an array on output. As in the test declarations, field initializers build the tables
 * per instance and the constructor fixes the Guid.
 */
using System;
using System.Collections.Generic;

using global::Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.ActivityDeclaration
{
    [global::Brimeto.ExternalService.Core.Activity.Activity]
    public class VclToFilesActivity : global::Brimeto.ExternalService.Core.Activity.IActivityDeclaration
    {
        /// <summary>
        /// Returns the constructor-assigned Guid; the readonly field cannot change after
        /// construction.
        /// </summary>
        public global::System.Guid Id
        {
            get
            {
                return this.id;
            }
        }

        public global::System.String Name => "VCL To Files Activity";
        public global::System.String Description => "VCL To Files Activity";

        /// <summary>
        /// Hands out the initializer-built dictionary itself, not a copy, so every read on one
        /// instance returns the same object.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> InputParameters => inputParameters;

        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> OutputParameters => outputParameters;

        public global::System.Int32 Version => 1;

        /// <summary>
        /// Follows Version, so version 1 is both the current and the minimum supported version.
        /// </summary>
        public global::System.Int32 MinimumSupportedVersion => Version;
        private readonly global::System.Guid id;
        /// <summary>
        /// Only "clv" omits Required, so it keeps ParameterMetadata's default, while every other
        /// entry sets Required = false explicitly. Keys are matched case-sensitively by the default
        /// comparer, so a caller must send "trnFilePath" exactly, not "TrnFilePath".
        /// </summary>
        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> inputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "clv", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } },
            { "trnFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "trbFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "cfgFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "cndFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "dyaFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "prdFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "regFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "replFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "tmpdPath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } },
            { "tmpfilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String, Required = false } }
        };

        /// <summary>
        /// tmpdPath and tmpfilePath have no output entry. Every output is a StringArray with
        /// Required = false, while the same key is a String in the inputs, so code that moves
        /// values between the two tables must convert between a single string and an array.
        /// </summary>
        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> outputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "trnFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } },
            { "trbFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } },
            { "cfgFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } },
            { "cndFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } },
            { "dyaFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } },
            { "prdFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } },
            { "regFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } },
            { "replFilePath", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray, Required = false } }
        };
        /// <summary>
        /// Assigns the fixed Guid that every instance of this declaration reports as its Id.
        /// </summary>
        public VclToFilesActivity()
        {
            id = new Guid("{E4E62562-6970-49F2-AEBD-0B5704F5100E}");
        }
    }
}
