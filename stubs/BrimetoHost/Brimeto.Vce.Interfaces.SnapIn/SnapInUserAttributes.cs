// Stand-in for the host application's SDK user attributes of a project member: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>The user attributes (named values) attached to a project member.</summary>
    public static class SnapInUserAttributes
    {
        private static readonly ConditionalWeakTable<ISnapIn, IDictionary<string, object>> attributes = new ConditionalWeakTable<ISnapIn, IDictionary<string, object>>();

        /// <summary>The member's user attributes (an empty set the first time, kept with the member).</summary>
        public static IDictionary<string, object> UserAttributes(this ISnapIn snapIn) => attributes.GetValue(snapIn, s => new Dictionary<string, object>());
    }
}
