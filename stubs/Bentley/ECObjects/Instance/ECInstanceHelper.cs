// Stand-in for Bentley.ECObjects.Instance.ECInstanceHelper of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Globalization;

namespace Bentley.ECObjects.Instance
{
    public static class ECInstanceHelper
    {
        public static bool GetInstanceBoolValue(IECInstance instance, string accessString, bool defaultValue)
        {
            IECPropertyValue v = instance == null ? null : instance.GetPropertyValue(accessString);
            if (v == null || v.IsNull)
                return defaultValue;
            object native = v.NativeValue;
            if (native is bool)
                return (bool)native;
            bool parsed;
            return bool.TryParse(v.StringValue, out parsed) ? parsed : defaultValue;
        }

        public static string GetInstanceStringValue(IECInstance instance, string accessString, string defaultValue)
        {
            IECPropertyValue v = instance == null ? null : instance.GetPropertyValue(accessString);
            return v == null || v.IsNull ? defaultValue : v.StringValue;
        }
    }
}
