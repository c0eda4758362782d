// Stand-in for Bentley.ECObjects.Instance.CustomAttributeOriginAccessor of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;

namespace Bentley.ECObjects.Instance
{
    /// <summary>Records on a custom attribute instance the full name of the schema it came from.</summary>
    public static class CustomAttributeOriginAccessor
    {
        const string Key = "Bentley.ECObjects.Instance.CustomAttributeOrigin";

        public static bool TryGetOrigin(IECInstance instance, out string schemaFullName)
        {
            return instance.ExtendedData.TryGetValueAs<string>(Key, out schemaFullName);
        }

        public static void SetOrigin(IECInstance instance, string schemaFullName)
        {
            instance.ExtendedData[Key] = schemaFullName;
        }
    }
}
