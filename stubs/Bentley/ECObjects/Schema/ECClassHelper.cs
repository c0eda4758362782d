// Stand-in for Bentley.ECObjects.Schema.ECClassHelper of the EC object library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECObjects.Schema
{
    public static class ECClassHelper
    {
        /// <summary>Same class: same name in schemas of the same full name.</summary>
        public static bool AreEqual(IECClass a, IECClass b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            if (!string.Equals(a.Name, b.Name, StringComparison.Ordinal))
                return false;
            if (a.Schema == null || b.Schema == null)
                return a.Schema == b.Schema;
            return string.Equals(a.Schema.FullName, b.Schema.FullName, StringComparison.Ordinal);
        }
    }
}
