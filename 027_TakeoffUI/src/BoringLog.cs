/*
 * Holds one boring log as a name, a ground elevation and an array of depth-surface elevations. It
 * can be built empty, from a BoreHole, from explicit values, or as a copy of another log.
 */
using Brimeto.Vce.Utils;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Sdk.UI;

namespace Takeoff.UI
{
	public class BoringLog
	{
		private string name;
		private double elevation;
		private BoreHole.DepthSurfaceElevations[] surfaceElevations;

		public BoringLog()
		{
			this.name = "";
			this.surfaceElevations = null;
			this.elevation = 0;
		}

		public BoringLog(BoreHole bh)
		{
			this.name = bh.Name;
			// The array reference is stored as is, so this log and the BoreHole share the same
			// array.
			this.surfaceElevations = bh.Elevations;
			// The cast throws InvalidCastException if the borehole is not that point type.
			this.elevation = ((Brimeto.Vce.ForeignCad.Point)bh).Point0.Z;
		}

		public BoringLog(string name, double elevation, BoreHole.DepthSurfaceElevations[] dse)
		{
			this.name = name;
			this.surfaceElevations = dse;
			this.elevation = elevation;
		}
		public BoringLog(BoringLog boringLog)
		{
			this.name = boringLog.Name;
			this.elevation = boringLog.Elevation;
			// Only the array reference is copied, so element edits show in both logs.
			this.surfaceElevations = boringLog.SurfaceElevations;
		}
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		public double Elevation
		{
			get { return this.elevation; }
			set { this.elevation = value; }
		}
		public BoreHole.DepthSurfaceElevations[] SurfaceElevations
		{
			get { return this.surfaceElevations; }
			set { this.surfaceElevations = value; }
		}
	}
}
