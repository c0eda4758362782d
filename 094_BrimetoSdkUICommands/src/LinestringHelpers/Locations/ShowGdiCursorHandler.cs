// The coordinate input's cursor handler in the form the line-string locations
// use, an object whose StateChanged event the platform's cursor calls raise (118's ShowGdiCursorHandler delegate).
namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations
{
    internal sealed class ShowGdiCursorHandler
    {
        public event Brimeto.Sdk.UI.ShowGdiCursorHandler StateChanged;

        /// <summary>The platform's cursor handler that raises StateChanged.</summary>
        public static implicit operator Brimeto.Sdk.UI.ShowGdiCursorHandler(ShowGdiCursorHandler handler)
            => handler == null ? null : new Brimeto.Sdk.UI.ShowGdiCursorHandler((sender, e) => handler.StateChanged?.Invoke(sender, e));
    }
}
