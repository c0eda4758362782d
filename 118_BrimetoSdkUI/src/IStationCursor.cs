using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>Provides a base type for a station cursor control to show the cursor distance from a project's alignment centerline.</summary>
	public interface IStationCursor : ISimpleCursor, IDisposable
    {
        /// <summary>Gets or sets the cursor vector.</summary>
		Vector3D Vector { get; set; }
    }
}
