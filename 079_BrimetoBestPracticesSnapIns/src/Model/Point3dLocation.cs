using System.Runtime.InteropServices;

using Brimeto.BestPractices.SnapIns.Interfaces;

using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// Extension of the point location which adds an altitude.
    /// </summary>
    [PersistentObject]
    [Guid("B70C8550-6465-4CAF-BF26-BB3C5F2BE4C2")]
    public class Point3dLocation : PointLocation, IPoint3dLocation
    {
        /// <summary>
        /// The altitude of the point.
        /// </summary>
        public double Altitude
        {
            get
            {
                return Z;
            }
            set
            {
                BodyTransact.PropertyChanged(GetOwner(), delegate (double v)
                {
                    Z = v;
                },
                value, SendGraphicsChangedOptions.UpdateBounds);
            }
        }

        private double Z = double.NaN;

        /// <summary>
        /// Determines the location of this point in title coordinate system including the Altitude.
        /// </summary>
        /// <returns>The X, Y coordinate and altitude of this point.</returns>
        public override Point3D GetPosition()
        {
            var position = base.GetPosition();
            position.Z = Z;
            return position;
        }

        /// <summary>
        /// The <c>z</c> component of this location.
        /// </summary>
        ///
        /// <returns>The altitude of this location.</returns>
        public double GetZ()
        {
            return Z;
        }

        /// <summary>
        /// {@inheritdoc}
        /// </summary>
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);

            var z = source.GetDouble("Z");
            Z = z;
        }

        /// <summary>
        /// {@inheritdoc}
        /// </summary>
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);

            sink.AddValue("Z", Z);
        }
    }
}
