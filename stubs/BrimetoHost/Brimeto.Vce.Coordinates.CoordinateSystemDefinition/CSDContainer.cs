// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    /// <summary>The project's holder of its coordinate system definition.</summary>
    public class CSDContainer : EntityContainerBase
    {
        public CSDContainer(uint serialNumber) : base(serialNumber) { }

        public CSDefinition CSD { get; } = new CSDefinition();

        /// <summary>The coordinate system record of the definition.</summary>
        public Brimeto.CoreX.CSD.IRecord IRecord => CSD.ICoordinateSystem;

        /// <summary>The tectonic plate positions are moved on by time-dependent transformations.</summary>
        public string CurrentTectonicPlate { get; private set; }

        public void SetCurrentTectonicPlate(string plate)
        {
            CurrentTectonicPlate = plate;
        }

        public static CSDContainer ProvideCSDContainer(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<CSDContainer>().FirstOrDefault() ?? root.Add<CSDContainer>();
        }

        /// <summary>A definition without a coordinate system only scales the grid: it has no latitude and longitude.</summary>
        public bool IsScaleOnlyProjection => string.IsNullOrEmpty(CSD.CoordinateSystem);
    
        /// <summary>The site calibration's point pairs.</summary>
        public System.Collections.Generic.List<CalibrationPointPair> CalibrationPointPairs { get; } = new System.Collections.Generic.List<CalibrationPointPair>();

        /// <summary>Where the project has no coordinate system, makes it a plain grid (no projection, no datum): true when it did.</summary>
        public bool InitializeGridCSD()
        {
            if (!string.IsNullOrEmpty(CSD.CoordinateSystem))
                return false;
            CSD.CoordinateSystem = "Grid";
            return true;
        }
    }
}
