// Stand-in for Bentley.ECObjects.Schema.TransientPropertyAccessor of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;

namespace Bentley.ECObjects.Schema
{
    /// <summary>Marks properties that are computed and not stored.</summary>
    public static class TransientPropertyAccessor
    {
        const string Key = "Bentley.ECObjects.Schema.TransientProperty";

        public static bool IsTransient(IECProperty property)
        {
            bool transient;
            return property != null && property.ExtendedData.TryGetValueAs<bool>(Key, out transient) && transient;
        }
    }
}
