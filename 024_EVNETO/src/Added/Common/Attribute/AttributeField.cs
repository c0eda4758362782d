namespace EVNETO.Common.Attribute
{
    public class AttributeField
        {
        }
}
