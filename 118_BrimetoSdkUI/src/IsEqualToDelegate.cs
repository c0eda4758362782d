/*
 * A comparison callback that takes two IEmbeddableControlEditData values and returns a bool.
 */
namespace Brimeto.Sdk.UI
{
    public delegate bool IsEqualToDelegate(IEmbeddableControlEditData LHS, IEmbeddableControlEditData RHS);
}
