using System.Runtime.InteropServices;

using Brimeto.BestPractices.SnapIns.Interfaces;

using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// Extension of the point location whose altitude is relative to the mission home.
    /// </summary>
    [PersistentObject]
    [Guid("126B70D4-1BD4-4EF9-A453-1C89532551DF")]
    public class PointRelativeAltitudeLocation : PointLocation, IPointRelativeAltitudeLocation
    {
        /// <summary>
        /// The altitude relative to the mission home.
        /// </summary>
        public double RelativeAltitude
        {
            get
            {
                return mRelativeAltitude;
            }
            set
            {
                BodyTransact.PropertyChanged(GetOwner(), delegate (double v)
                {
                    mRelativeAltitude = v;
                },
                value, SendGraphicsChangedOptions.UpdateBounds);
            }
        }

        private double mRelativeAltitude = double.NaN;

        /// <summary>
        /// Determines the location of this point in title coordinate system including the Altitude.
        /// </summary>
        /// <returns>The X, Y coordinate and altitude of this point.</returns>
        public override Point3D GetPosition()
        {
            var position = base.GetPosition();
            position.Z = GetZ();
            return position;
        }

        /// <summary>
        /// The <c>z</c> component of this location: the home altitude plus the relative altitude.
        /// </summary>
        ///
        /// <returns>The altitude of this location.</returns>
        public double GetZ()
        {
            double home = double.NaN;
            var mission = (Mission)GetOwner();
            if (mission != null)
            {
                home = ((IAltitude)mission.Home).Altitude;
            }

            return home + mRelativeAltitude;
        }

        /// <summary>
        /// {@inheritdoc}
        /// </summary>
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            mRelativeAltitude = source.GetDouble("RelativeZ");
        }

        /// <summary>
        /// {@inheritdoc}
        /// </summary>
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue("RelativeZ", RelativeAltitude);
        }
    }
}
