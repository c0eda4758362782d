using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.DtmVolumes;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    /// <summary>
    /// This class computes the user UI volume
    /// </summary>
    public class ComputeUserVolume : IComputeUserVolume
    {
        private Model3D                                                    m_cutFillMap;
        private IModel3DInternal                                           m_cutFillMapInternal;
        private readonly double                                            m_gapTolerance;
        private Point3D                                                    m_cutCoMPerRegion;
        private Point3D                                                    m_fillCoMPerRegion;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComputeUserVolume"/> class.
        /// </summary>
        /// <param name="gapTolerance">The gap tolerance.</param>
        /// <param name="inCutFillMap">The in cut fill map.</param>
        public ComputeUserVolume(double gapTolerance, Model3D inCutFillMap = null)
        {
            m_cutFillMap = inCutFillMap;
            m_gapTolerance = gapTolerance;
            // The internal model is taken only when a map is given; otherwise it is fetched later
            // in UpdateCutFillMap or ComputeVolume.
            if (m_cutFillMap != null)
                m_cutFillMapInternal = m_cutFillMap.GetInternalModel;
        }

        /// <summary>
        /// Gets the CoM for the entire region
        /// </summary>
        /// <value>
        /// The CoM cut. 
        /// </value>
        public Point3D CutCoM
        {
            get
            {
                // Holds the value from the last ComputeVolume call; it is the default point until
                // a volume has been computed.
                return m_cutCoMPerRegion;
            }
        }

        /// <summary>
        /// Gets the CoM for the entire region
        /// </summary>
        /// <value>
        /// The CoM fill. 
        /// </value>
        public Point3D FillCoM
        {
            get
            {
                return m_fillCoMPerRegion;
            }
        }

        /// <summary>
        /// Updates the cut fill map.
        /// </summary>
        /// <param name="inCutFillMap">The in cut fill map.</param>
        public void UpdateCutFillMap(Model3D inCutFillMap)
        {
            if (inCutFillMap == null)
                return;
            // The internal model is refreshed only when the map is new or its serial number
            // changed, so passing the same map again keeps the cached model.
            if (m_cutFillMap == null || inCutFillMap.SerialNumber != m_cutFillMap.SerialNumber)
            {
                m_cutFillMap =  inCutFillMap;
                m_cutFillMapInternal = m_cutFillMap.GetInternalModel;
            }
        }

        /// <summary>
        /// Computes the cut and fill volume of the cut fill map inside the boundary ( inLine)
        /// </summary>
        /// <param name="inLine">boundary, In</param>
        /// <returns> results of the cut and fill computation</returns>
        public Results ComputeVolume(ISnapIn inLine)
        {
            if (m_cutFillMap == null)
                return null;

            // Only boundaries that can produce a polyseg are accepted; anything else returns null
            // rather than a result.
            var sLine = inLine as IPolyseg;
            if (sLine == null)
                return null;

            PolySeg boundary = sLine.ComputePolySeg();
            if (boundary == null)
                return null;

            // The settings boundary is left null because the boundary is passed through the region
            // builder instead.
            var setting = new Settings
            {
                method = DtmVolumes.Method.methodSurface,
                summary = DtmVolumes.Summary.NONE,
                zIncrement = 0.0,
                zIndex = 0.0,
                zDatum = 0.0,
                boundary = null,
                verticalAdjustment = 0.0,
                intersectMethod = SurfaceIntersectMethod.SIMPLE_BASE_SURFACE,
                computeNoCopy = true
            };

            var snapObject   = m_cutFillMap.GetMyProject() as IProject;

            // When the project or its 3D settings cannot be found, zAreaTol keeps its default
            // value.
            if (snapObject != null)
            {
                var setting3D = Model3DCompSettings.ProvideSettingsObject(snapObject);
                if (setting3D != null)
                    setting.zAreaTol = setting3D.ZeroAreaTolerance;
            }

            var regionBuilder = new RegionBuilder
            {
                LinearErrorTolerance = 0.1,
                MinimumAllowableArea = 0.0
            };
            
            // The region must be built before it is handed to the volume computation.
            regionBuilder.Add(boundary);
            regionBuilder.Build();

            // internal model yet to be updated.
            if (m_cutFillMapInternal == null)
                m_cutFillMapInternal = m_cutFillMap.GetInternalModel;

            // The centres of mass are written back into the fields, which is what CutCoM and
            // FillCoM then return.
            return m_cutFillMap.ComputeVolumesFromIsopachRegion(setting, 
                                                             m_cutFillMap, 
                                                             m_cutFillMapInternal, 
                                                             regionBuilder,
                                                             // compute per region values
                                                             true, 
                                                             // com cut over entire boundary
                                                             ref m_cutCoMPerRegion,
                                                             // com fill over entire boundary
                                                             ref m_fillCoMPerRegion);
        }
    }
}
