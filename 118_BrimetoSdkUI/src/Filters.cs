/*
 * Names two filter shapes, Circle and Tube; Circle is the default value 0.
 */
namespace Brimeto.Sdk.UI
{
    public enum Filters
    {
        Circle,
        Tube
    }
}
