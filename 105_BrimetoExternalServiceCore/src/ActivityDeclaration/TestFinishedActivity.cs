/*
 * Declares a test activity whose identity, name, version and parameter tables are all hard-coded.
 * Field initializers build one input and one output dictionary per instance, then the constructor
 * assigns the Guid, so every instance reports the same Id. Callers read the tables through
 * read-only dictionary properties, and the class has no member that changes them. The inputs mix
 * scalar types with string and double arrays, while the outputs add int and bool arrays.
 */
using Brimeto.ExternalService.Core.Activity;

using System;
using System.Collections.Generic;

namespace Brimeto.ExternalService.Core.ActivityDeclaration
{
    [global::Brimeto.ExternalService.Core.Activity.Activity]
    public class TestFinishedActivity : global::Brimeto.ExternalService.Core.Activity.IActivityDeclaration
    {
        public global::System.Guid Id
        {
            get
            {
                return this.id;
            }
        }

        public global::System.String Name => "Test Finished Activity";
        public global::System.String Description => "Test Finished Activity";

        /// <summary>
        /// Returns the field itself, not a copy, so repeated reads on one instance give the same
        /// dictionary object.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> InputParameters => inputParameters;

        public global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> OutputParameters => outputParameters;

        public global::System.Int32 Version => 1;

        /// <summary>
        /// Tied to Version, so the supported range is always a single version: both are 1 now, and
        /// raising Version to 2 raises this to 2 as well.
        /// </summary>
        public global::System.Int32 MinimumSupportedVersion => Version;
        private readonly global::System.Guid id;
        /// <summary>
        /// Keys use the default case-sensitive ordinal string comparer, so "Result" and "result"
        /// would be separate entries. A duplicate key in this initializer makes construction throw
        /// ArgumentException. Every entry leaves Required at ParameterMetadata's default.
        /// </summary>
        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> inputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "Result", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } },
            { "Hello", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Int } },
            { "World", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Double } },
            { "Okay", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Bool } },
            { "Strings", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.StringArray } },
            { "Doubles", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.DoubleArray } }
        };

        /// <summary>
        /// Result, Hello, World and Okay appear in both tables with the same types. Result2,
        /// Numbers and Flags appear only among the outputs, and Strings and Doubles only among the
        /// inputs.
        /// </summary>
        private readonly global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata> outputParameters = new global::System.Collections.Generic.Dictionary<global::System.String, global::Brimeto.ExternalService.Core.Activity.ParameterMetadata>
        {
            { "Result", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } },
            { "Result2", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.String } },
            { "Hello", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Int } },
            { "World", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Double } },
            { "Okay", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.Bool } },
            { "Numbers", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.IntArray } },
            { "Flags", new global::Brimeto.ExternalService.Core.Activity.ParameterMetadata{Type = global::Brimeto.ExternalService.Core.Activity.ParameterTypes.BoolArray } }
        };
        /// <summary>
        /// Field initializers have already run when this body executes; the braced string is a
        /// standard Guid format that this constructor parses.
        /// </summary>
        public TestFinishedActivity()
        {
            id = new Guid("{F0BD41D2-F9B0-482A-AB2A-011F4F7F7E8E}");
        }
    }
}
