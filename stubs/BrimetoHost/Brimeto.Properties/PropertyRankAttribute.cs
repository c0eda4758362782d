// Stand-in for Brimeto.Properties.PropertyRankAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Properties
{
    /// <summary>The order of a property in the host's property grid.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyRankAttribute : Attribute
    {
        public PropertyRankAttribute(int rank) { Rank = rank; }
        public int Rank { get; }
    }
}
