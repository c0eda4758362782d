/*
 * Names the kinds an entity wrapper can be, with None at 0.
 */
namespace Brimeto.Sdk.UI
{
    public enum EntityWrapperType
    {
        None,
        RealEntity,
        New,
        AlternativeText,
        ActualEntity,
        Entity,
        NewEntity,
        SingleEntry,
    }
}
