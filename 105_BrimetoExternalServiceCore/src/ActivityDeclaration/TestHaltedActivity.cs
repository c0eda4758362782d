/*
 * Declares a hard-coded test activity that takes one string input, Message, and produces a string
 * Result and an int Result2. Field initializers build the tables per instance and expose them as
 * read-only views, and the constructor fixes the Guid, so all instances share one Id.
 */
using System;
using System.Collections.Generic;

using global::Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.ActivityDeclaration
{
    [global::Brimeto.ExternalService.Core.Activity.Activity]
    public class TestHaltedActivity : global::Brimeto.ExternalService.Core.Activity.IActivityDeclaration
    {
        public global::System.Guid Id => id;
        public global::System.String Name => "Test Halted Activity";
        public global::System.String Description => "Test Halted Activity";

        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> InputParameters => inputParameters;

        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> OutputParameters => outputParameters;

        public global::System.Int32 Version => 1;

        /// <summary>
        /// Equals Version, so only version 1 is supported; raising Version moves this with it.
        /// </summary>
        public global::System.Int32 MinimumSupportedVersion => Version;
        private readonly global::System.Guid id;
        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> inputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "Message", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } }
        };

        /// <summary>
        /// Result2 is an int here, while the finished-test declaration types Result2 as a string. A
        /// consumer must therefore read each parameter's type from that declaration's own table and
        /// not infer it from the name.
        /// </summary>
        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> outputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "Result", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } },
            { "Result2", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Int } }
        };
        public TestHaltedActivity()
        {
            // Runs after both tables exist; every instance gets this same Guid.
            id = new Guid("{4193B033-6A85-46C8-95F8-65CC00D5A8E2}");
        }
    }
}
