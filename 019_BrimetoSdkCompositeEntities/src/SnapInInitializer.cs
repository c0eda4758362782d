/*
 * Ties composite geometry type setup to this object's lifetime: construction runs the container's
 * type initialization, and disposal runs its deinitialization.
 */
using System;
using Brimeto.Sdk.CompositeEntities.CompositeGeometry;

namespace Brimeto.Sdk.CompositeEntities;

internal class SnapInInitializer : IDisposable
{
    public SnapInInitializer()
    {
        CompositeGeometryContainer.TypeInitialization();
    }

    #region IDisposable Support

    public void Dispose()
    {
        CompositeGeometryContainer.TypeDeinitialization();
    }

    #endregion IDisposable Support
}
