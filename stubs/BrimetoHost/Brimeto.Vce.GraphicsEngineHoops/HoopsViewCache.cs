// Stand-in for Brimeto.Vce.GraphicsEngineHoops.HoopsViewCache of the host application's graphics engine: the point cloud
// display settings its views share (intensity mapping, colour of points out of range), kept for the views to read.
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.GraphicsEngineHoops
{
    public class HoopsViewCache
    {
        /// <summary>Intensities mapped onto the display range (threshold, maximum); null when no mapping is set.</summary>
        public static System.Tuple<int, int> IntensityMapping { get; private set; }

        public static System.Windows.Media.Color ColorOutOfRange { get; set; } = System.Windows.Media.Colors.Black;

        public static void SetIntensityMapping(int intensityThreshold, int maximumIntensity)
        {
            IntensityMapping = System.Tuple.Create(intensityThreshold, maximumIntensity);
        }

        public static void ResetIntensityMapping()
        {
            IntensityMapping = null;
        }
            /// <summary>The screen's dots per inch.</summary>
        public double ScreenDPI { get; set; } = 96.0;

        /// <summary>The point cloud regions the view shows, with the serial numbers of the scans they hold.</summary>
        public System.Collections.Generic.List<(Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion, uint)> VisibleRegions { get; } = new System.Collections.Generic.List<(Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion, uint)>();

        /// <summary>The serial numbers of the scans the view shows.</summary>
        public System.Collections.Generic.List<uint> VisibleScans { get; } = new System.Collections.Generic.List<uint>();

        /// <summary>The points the view shows.</summary>
        public Brimeto.Sde.Cloud VisibleCloud { get; set; }

        public System.Collections.Generic.List<(Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion, uint)> GetVisibleRegions() => new System.Collections.Generic.List<(Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion, uint)>(VisibleRegions);

        public System.Collections.Generic.List<uint> GetVisibleScans() => new System.Collections.Generic.List<uint>(VisibleScans);

        /// <summary>The filter that decides what the view shows.</summary>
        public IRenderingFilterProvider RenderingFilterProvider { get; set; }

        /// <summary>The scan data part of the cache.</summary>
        public SdeViewCache SdeViewCache { get; } = new SdeViewCache();

        /// <summary>Pause level of the cache (0: running).</summary>
        public int PauseLevel { get; private set; }

        public void PauseCache(int level) => PauseLevel = level;

        /// <summary>A copy of the points the view shows; null when it shows none.</summary>
        public Brimeto.Sde.Cloud CreateVisibleCloud(Brimeto.Sde.SdePointSource source)
            => VisibleCloud == null ? null : new Brimeto.Sde.Cloud(new Brimeto.Sde.SdeObject[] { VisibleCloud });
    

        /// <summary>A copy of the points the view shows; null when it shows none.</summary>
        public Brimeto.Sde.Cloud CreateVisibleCloud() => CreateVisibleCloud(default(Brimeto.Sde.SdePointSource));

        /// <summary>How the cache moves the model into view coordinates (its translation keeps big coordinates small).</summary>
        public ViewTransform Transform { get; } = new ViewTransform();

        /// <summary>The project the view shows.</summary>
        public Brimeto.Vce.Interfaces.Client.IProject Project { get; set; }

        /// <summary>Raised when the limit box standing in for the view's own changes.</summary>
        public event System.EventHandler LimitBoxProxyChanged;

        public void OnLimitBoxProxyChanged() => LimitBoxProxyChanged?.Invoke(this, System.EventArgs.Empty);

        /// <summary>The entities the view shows alone (when it is given any).</summary>
        public System.Collections.Generic.List<uint> SpecificSerials { get; } = new System.Collections.Generic.List<uint>();

        public bool UseSpecificSerials => SpecificSerials.Count > 0;

        public void AddSpecificSerialForView(uint serialNumber) { if (!SpecificSerials.Contains(serialNumber)) SpecificSerials.Add(serialNumber); }

        public void RemoveSpecificSerialForView(uint serialNumber) => SpecificSerials.Remove(serialNumber);
}
}
