/*
 * Lets a UI element's margin configuration be read and replaced.
 */
namespace Brimeto.Sdk.UI
{
    public interface IHaveMarginConfig
    {
        CuiMarginConfig MarginConfig { get; set; }
    }
}
