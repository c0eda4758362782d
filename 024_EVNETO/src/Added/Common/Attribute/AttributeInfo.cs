namespace EVNETO.Common.Attribute
{
    public class AttributeInfo
        {
        }
}
