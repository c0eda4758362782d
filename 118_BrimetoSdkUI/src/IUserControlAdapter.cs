/*
 * Disposed is a settable handler property, so it is assigned rather than subscribed to.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public interface IUserControlAdapter
    {
        EventHandler Disposed { get; set; }
    }
}
