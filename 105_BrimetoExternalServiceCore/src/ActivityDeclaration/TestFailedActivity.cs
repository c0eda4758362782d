/*
 * Declares a minimal test activity that takes one required Double input and declares a String
 * output and a Double output, all held in readonly dictionaries.
 */
using System;
using System.Collections.Generic;
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.ActivityDeclaration
{
    [Activity]
    public class TestFailedActivity : IActivityDeclaration, IActivity
    {
        private readonly Guid _id = new Guid("197a4f3b-b1cc-451d-8b63-0f32df249a4d");
        /// <summary>
        /// Number is required and checked as Double, so 2.5, 2 and 2.5f pass while 2L or "2" fail.
        /// </summary>
        private readonly IReadOnlyDictionary<string, ParameterMetadata> _inputParameters =
            new Dictionary<string, ParameterMetadata>
            {
                {
                    "Number",new ParameterMetadata { Type = ParameterTypes.Double }
                }
            };
        /// <summary>
        /// Number appears in both schemas, which is allowed because inputs and outputs live in
        /// separate dictionaries.
        /// </summary>
        private readonly IReadOnlyDictionary<string, ParameterMetadata> _outputParameters =
            new Dictionary<string, ParameterMetadata>
            {
                {
                    "Sentence", new ParameterMetadata { Type = ParameterTypes.String }
                },
                {
                    "Number",new ParameterMetadata { Type = ParameterTypes.Double }
                },
            };


        public Guid Id => this._id;

        public string Name => "TestFailed";

        public string Description => "TestFailed activity for ADS Plugin";

        public IReadOnlyDictionary<string, ParameterMetadata> InputParameters => _inputParameters;

        public IReadOnlyDictionary<string, ParameterMetadata> OutputParameters => _outputParameters;


        public int Version => 1;

        /// <summary>
        /// Tied to Version, so both stay 1 until Version changes.
        /// </summary>
        public int MinimumSupportedVersion => this.Version;
    }
}
