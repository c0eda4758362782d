/*
 * Lists four block kinds, numbered implicitly from zero in declaration order.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum BlockType
    {
        SectionViews,
        NewDtms,
        Transformation,
        GisFieldSelectionMk1
    }
}
