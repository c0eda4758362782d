/*
 * Two parameterless void delegates with the same shape, yet distinct types that cannot be
 * converted to each other.
 */
namespace DQMlayer
{
    public delegate void LayerVoidCallback();

    public delegate void LayerVoidAction();
}
