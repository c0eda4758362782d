using System;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// Delegate to notify that a given construction has changed
    /// </summary>
    /// <param name="sender">The construction that thats changed</param>
    /// <param name="incremental">True if the change is a reaction to an incoming position; false otherwise</param>
    public delegate void ConstructionChangedEventHandler(object sender, bool incremental);
}
