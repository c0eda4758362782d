namespace EVNETO.Common.Attribute
{
    public class CatalogItemAttribute
        {
        }
}
