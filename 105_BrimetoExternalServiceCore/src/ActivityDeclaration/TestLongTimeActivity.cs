/*
 * Declares a hard-coded long-running test activity with the same parameter tables as the
 * halted-test declaration: one string input, Message, and the outputs Result (string) and Result2
 * (int). Only the name, description and Guid differ, so the Guid is what tells the two
 * declarations apart.
 */
using System;
using System.Collections.Generic;

using global::Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.ActivityDeclaration
{
    [global::Brimeto.ExternalService.Core.Activity.Activity]
    public class TestLongTimeActivity : global::Brimeto.ExternalService.Core.Activity.IActivityDeclaration
    {
        public global::System.Guid Id
        {
            get
            {
                return this.id;
            }
        }

        public global::System.String Name => "Test Long Time Activity";
        public global::System.String Description => "Test Long Time Activity";

        /// <summary>
        /// Returns the field reference itself, so all callers see the one dictionary built for this
        /// instance.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> InputParameters => inputParameters;

        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> OutputParameters => outputParameters;

        public global::System.Int32 Version => 1;

        /// <summary>
        /// Mirrors Version, so the supported range is exactly 1 to 1.
        /// </summary>
        public global::System.Int32 MinimumSupportedVersion => Version;
        private readonly global::System.Guid id;
        /// <summary>
        /// A field initializer builds this per instance before the constructor body runs; a
        /// duplicate key here would make construction throw.
        /// </summary>
        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> inputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "Message", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } }
        };

        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> outputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "Result", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } },
            { "Result2", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Int } }
        };
        /// <summary>
        /// Assigns the fixed Guid, so every instance reports the same Id; field initializers have
        /// already built both tables by this point.
        /// </summary>
        public TestLongTimeActivity()
        {
            id = new Guid("{D52FD129-4FB7-4ACC-A724-6139838AF0D6}");
        }
    }
}
