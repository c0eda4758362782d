using System;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// Defines an interface class that should be implemented by
    /// a class to convert the AttributeValue to the desired value.
    /// </summary>
    public interface IAttributeValueConverter
    {
        /// <summary>
        /// Converts the value of the AttributeValue and write it to the desired object
        /// </summary>
        Object Convert(AttributeValue attributeValue);
    }
}
