// Stand-in for Brimeto.Sdk.UserInterfaces.SortPropertiesAttribute of the host application's SDK: how a property's standard values are sorted in a list.
using System;

namespace Brimeto.Sdk.UserInterfaces
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SortPropertiesAttribute : Attribute
    {
        public SortPropertiesAttribute(StringComparison comparisonType, bool ascending)
        {
            ComparisonType = comparisonType;
            Ascending = ascending;
        }
        public StringComparison ComparisonType { get; }
        public bool Ascending { get; }
    }
}
