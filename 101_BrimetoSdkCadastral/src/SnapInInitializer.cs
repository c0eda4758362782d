/*
 * Ties the station-offset container's type setup to this object's lifetime: construction
 * initializes it, and Dispose deinitializes it.
 */
using System;
using Brimeto.Sdk.Cadastral.StationOffset;

namespace Brimeto.Sdk.Cadastral
{
    class SnapInInitializer : IDisposable
    {
        public SnapInInitializer()
        {
            StationOffsetContainer.TypeInitialization();
        }

        public void Dispose()
        {
            StationOffsetContainer.TypeDeinitialization();
        }
    }
}
