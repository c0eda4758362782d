/*
 * Lets a UI element's font style be read and replaced.
 */
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    public interface IHaveFontStyle
    {
        CuiFontStyle FontStyle { get; set; }
    }
}
