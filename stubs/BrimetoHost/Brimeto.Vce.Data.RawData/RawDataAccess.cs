// Stand-in for Brimeto.Vce.Data.RawData.RawDataAccess of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Coordinates;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Finds the project points raw data refers to.</summary>
    public class RawDataAccess
    {
        private readonly RawDataContainer container;

        public RawDataAccess(RawDataContainer container) { this.container = container; }

        /// <summary>The project point with the ID the raw data names, or null.</summary>
        public ISurveyPoint FindPoint(IPointIDProvider rawData)
        {
            var concordance = container.Concordance as Concordance;
            if (rawData == null || concordance == null) return null;
            return concordance.All.OfType<Brimeto.Vce.Coordinates.Point>().FirstOrDefault(p => p.PointID == rawData.PointID);
        }

        /// <summary>The observations from the point with the given serial number (those of the stations set up on it).</summary>
        public System.Collections.Generic.IEnumerable<RDGenericObs> GetObservationsFrom(uint pointSerialNumber)
        {
            var point = container.Concordance?.Lookup(pointSerialNumber) as Brimeto.Vce.Coordinates.Point;
            if (point == null) return System.Linq.Enumerable.Empty<RDGenericObs>();
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<RDGenericObs>(container), o => o.Station != null && o.Station.PointID == point.PointID));
        }

        /// <summary>The raw data of the point with the given serial number: the observations to it.</summary>
        public System.Collections.Generic.IEnumerable<RDGenericObs> GetRawData(uint pointSerialNumber) => container.GetObservationsTo(pointSerialNumber);
    }
}
