// Stand-in for Bentley.ECObjects.Schema.ECSchemaHelper of the EC object library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECObjects.Schema
{
    public static class ECSchemaHelper
    {
        public static bool AreEqual(IECSchema a, IECSchema b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            return string.Equals(a.FullName, b.FullName, StringComparison.Ordinal);
        }
    }
}
