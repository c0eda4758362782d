// Stand-in for Brimeto.Vce.Core.FeatureHelper of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Core
{
    /// <summary>Reads and writes the lock flag and attributes of a member's feature.</summary>
    public static class FeatureHelper
    {
        private static IFeature FeatureOf(object o) => (o as IFeatureHost)?.Provide();

        /// <summary>True when the feature is locked (pending), null when the member hosts none.</summary>
        public static object GetLockFlag(object o) => FeatureOf(o) is IFeature f ? (object)(f.Status == FeatureStatus.Pending) : null;

        public static void SetLockFlag(object o, object value)
        {
            var f = FeatureOf(o);
            if (f != null && value is bool locked) f.UpdateStatus(locked ? FeatureStatus.Pending : FeatureStatus.Valid);
        }

        public static object GetAttributes(object o) => FeatureOf(o)?.Attributes;

        public static void SetAttributes(object o, object value)
        {
            var f = FeatureOf(o);
            if (f != null && value is IDictionary<string, object> attributes)
                foreach (var pair in attributes) f.Attributes[pair.Key] = pair.Value;
        }
    }
}
