using System;
using System.Runtime.InteropServices;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// An implementation of a location which is two dimensional with a vertical distance to a home position
    /// </summary>
    [PersistentObject]
    [Guid("D21D1F5A-A1DB-4699-B8DE-B795404AA5DF")]
    public class KeyedIn2dRelativeAltitudeLocation : KeyedIn2dLocation, IKeyedIn2dRelativeAltitudeLocation
    {
        private double _relativeAltitude = Double.NaN;

        /// <summary>
        /// The distance from home position
        /// </summary>
        public double RelativeAltitude
        {
            get => _relativeAltitude;
            set => BodyTransact.PropertyChanged(GetOwner(), v => _relativeAltitude = v, value);
        }

        /// <inheritdoc />
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            _relativeAltitude = source.GetDouble("RelativeAltitude");
        }

        /// <inheritdoc />
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance,sink);
            sink.AddValue("RelativeAltitude", _relativeAltitude);
        }

        /// <summary>
        /// Gets the vertical component as an elevation
        /// </summary>
        /// <returns>The z coordinate</returns>
        public double GetZ()
        {
            var z = double.NaN;
            var mission = (Mission) GetOwner();
            if (mission != null)
            {
                z = mission.Home.Altitude;
            }

            return z + _relativeAltitude;
        }

        /// <inheritdoc />
        public override Point3D GetPosition()
        {
            var position = base.GetPosition();
            position.Z = GetZ();
            return position;
        }
    }
}
