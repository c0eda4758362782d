/*
 * Describes an activity to callers: display text, a supported version range, and input and output
 * parameters, each keyed by name with type metadata.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.ExternalService.Core.Activity
{
    public interface IActivityDeclaration : IActivity
    {
        string Name { get; }
        int MinimumSupportedVersion { get; }
        int Version { get; }
        string Description { get; }
        IReadOnlyDictionary<string, ParameterMetadata> InputParameters { get; }
        IReadOnlyDictionary<string, ParameterMetadata> OutputParameters { get; }
    }
}
