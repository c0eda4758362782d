/*
 * Exposes project tree controls, a text offset and a toggle switch control, all of them read-only.
 */
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    public interface IHaveProjectTreeControls
    {
        IEnumerable<IProjectTreeControl> Controls { get; }

        // Mapping to Win 32
        System.Drawing.Point TextOffset { get; }

        // Mapping to Win 32
        IProjectTreeControl ToggleSwitch { get; }
    }
}
