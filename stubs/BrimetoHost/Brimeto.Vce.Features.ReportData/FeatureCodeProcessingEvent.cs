// Stand-in for Brimeto.Vce.Features.ReportData.FeatureCodeProcessingEvent of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Features.ReportData
{
    /// <summary>One round of building features from feature codes.</summary>
    public class FeatureCodeProcessingEvent
    {
        public FeatureCodeProcessingEvent(uint id, uint originatingSnapIn) { Id = id; OriginatingSnapIn = originatingSnapIn; }

        public uint Id { get; }
        public uint OriginatingSnapIn { get; }
        public List<uint> Features { get; } = new List<uint>();
        public List<FeatureCreationInfo> CreationInfo { get; } = new List<FeatureCreationInfo>();
        public HashSet<uint> LockedHosts { get; } = new HashSet<uint>();

        public static void UpdateFeatureAndFeatureCode(IFeatureHost host, string featureCode) { if (host is IFeatureCodeHost codeHost) codeHost.FeatureCode = featureCode; }

        public void AddCreationInfo(FeatureCreationInfo[] infos) => CreationInfo.AddRange(infos);
        public void Add(uint featureSerialNumber) { if (!Features.Contains(featureSerialNumber)) Features.Add(featureSerialNumber); }
        public void UnlockFeatures(uint hostSerialNumber, IProject project) => LockedHosts.Remove(hostSerialNumber);

        public class FeatureCreationInfo
        {
            public FeatureCreationInfo(uint featureSerialNumber, string featureCode, uint source) { FeatureSerialNumber = featureSerialNumber; FeatureCode = featureCode; Source = source; }
            public uint FeatureSerialNumber { get; }
            public string FeatureCode { get; }
            public uint Source { get; }
            public List<uint> FeatureCodeHosts { get; } = new List<uint>();
        }
    }
}
