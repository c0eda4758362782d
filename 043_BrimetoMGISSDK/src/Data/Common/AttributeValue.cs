namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// The value of one attribute of a feature, handed to an IAttributeValueConverter.
    /// </summary>
    public class AttributeValue
    {
    }
}
