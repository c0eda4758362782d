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
    /// An implementation of a two dimensional location with no relative altitude
    /// </summary>
    [PersistentObject]
    [Guid("14B10FDE-337D-4ED8-BBDF-3DD7F301B9FB")]
    public class KeyedIn2dLocation : Location, IKeyedIn2dLocation
    {
        private double _x = Double.NaN;
        private double _y = Double.NaN;

        /// <summary>
        /// An x site coordinate
        /// </summary>
        public double X
        {
            get => _x;
            set => BodyTransact.PropertyChanged(GetOwner(), v => _x = v, value);
        }

        /// <summary>
        /// A y site coordinate
        /// </summary>
        public double Y
        {
            get => _y;
            set => BodyTransact.PropertyChanged(GetOwner(), v => _y = v, value);
        }

        /// <inheritdoc />
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            _x = source.GetDouble("X");
            _y = source.GetDouble("Y");
        }

        /// <inheritdoc />
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance,sink);
            sink.AddValue("X", _x);
            sink.AddValue("Y", _y);
        }

        /// <inheritdoc />
        public override Point3D GetPosition()
        {
            return new Point3D(X, Y);
        }

        /// <summary>
        /// Gets the horizontal component of the location
        /// </summary>
        /// <returns>The x coordinate</returns>
        public double GetX()
        {
            return X;
        }

        /// <summary>
        /// Gets the vertical component of the location.
        /// </summary>
        /// <returns>The y coordinate</returns>
        public double GetY()
        {
            return Y;
        }
    }
}
