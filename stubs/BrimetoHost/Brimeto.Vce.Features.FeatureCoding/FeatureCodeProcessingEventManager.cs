// Stand-in for Brimeto.Vce.Features.FeatureCoding.FeatureCodeProcessingEventManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Features.ReportData;

namespace Brimeto.Vce.Features.FeatureCoding
{
    /// <summary>The feature-building rounds of a project.</summary>
    public class FeatureCodeProcessingEventManager
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IProject, FeatureCodeProcessingEventManager> managers = new System.Runtime.CompilerServices.ConditionalWeakTable<IProject, FeatureCodeProcessingEventManager>();
        private readonly Dictionary<uint, FeatureCodeProcessingEvent> events = new Dictionary<uint, FeatureCodeProcessingEvent>();

        public static FeatureCodeProcessingEventManager ProvideObject(IProject project) => managers.GetValue(project, p => new FeatureCodeProcessingEventManager());

        public FeatureCodeProcessingEvent FindEvent(uint id) => events.TryGetValue(id, out var e) ? e : null;

        public FeatureCodeProcessingEvent AddEvent(uint id, uint originatingSnapIn) => events[id] = new FeatureCodeProcessingEvent(id, originatingSnapIn);
    }
}
