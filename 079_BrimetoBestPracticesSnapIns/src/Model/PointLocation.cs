using System;
using System.Runtime.InteropServices;

using Brimeto.BestPractices.SnapIns.Interfaces;

using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;


namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// Specifies a <seealso cref="ILocation"/> relative to an <seealso cref="IPoint"/>.
    /// </summary>
    [PersistentObject]
    [Guid("FCD65DD2-E41D-45B0-B792-132E24C9D715")]
    public class PointLocation : IPointLocation, IDependentComponent
    {
        private uint mPointRef;

        private Guid mId = Guid.NewGuid();

        private PersistentObjectOwner<Mission> ownerMission = new PersistentObjectOwner<Mission>();

        /// <summary>
        /// The <see cref="IPoint"/> specifying this Location.
        /// </summary>
        public IPoint Point
        {
            get
            {
                return (mPointRef > SerialNumber.IllegalValue) ? ((IPoint)((ISnapIn)GetOwner()).GetConcordanceAccess()[mPointRef]) : null;
            }
            set
            {
                uint newValue = (value == null) ? SerialNumber.IllegalValue : value.SerialNumber;
                BodyTransact.PropertyChanged(GetOwner(), delegate (uint v)
                {
                    mPointRef = v;
                }, newValue, SendGraphicsChangedOptions.UpdateBounds);
            }
        }

        /// <summary>
        /// Determines the location of this point in title coordinate system.
        /// </summary>
        /// <returns>The X and Y coordinate of this point.</returns>
        public virtual Point3D GetPosition()
        {
            Brimeto.Vce.Interfaces.Point.IPointLocation srcPoint = Point;
            if (srcPoint == null)
            {
                return Point3D.Undefined;
            }
            return new Point3D(srcPoint.Position.X, srcPoint.Position.Y);
        }

        /// <summary>
        /// The x component of this location.
        /// </summary>
        ///
        /// <returns>The easting of this location.</returns>
        public double GetX()
        {
            return GetPosition().X;
        }

        /// <summary>
        /// The <code>Y</code> component of this location.
        /// </summary>
        ///
        /// <returns>The northing of this location.</returns>
        public double GetY()
        {
            return GetPosition().Y;
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public void RecordDependencies(IDuplicatorInternals duplicator)
        {
            if (Point != null)
            {
                duplicator.SetDuplicationOrder((ISnapIn)Point, (ISnapIn)GetOwner());
            }
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public virtual void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            ReadBody(concordance, ((ISnapIn)GetOwner()).GetTransactionCollector(), source);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public virtual void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {
        }

        /// <summary>
        /// Reads data from an <seealso cref="IPersistentComponentSource"/>
        /// into the fields of this location.
        /// </summary>
        /// <param name="concordance">The <seealso cref="IConcordanceAccess"/> providing access.</param>
        /// <param name="transactionManager">The <seealso cref="ITransactionCollector"/> providing access.</param>
        /// <param name="source">The <seealso cref="IPersistentComponentSource"/> providing access.</param>
        public virtual void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            mId = new Guid(source.GetString("Id"));
            uint pointReference = source.GetComponent("Point");
            this.mPointRef = pointReference;
            if (pointReference > SerialNumber.IllegalValue)
            {
                concordance.AddObserver(pointReference, ((IUnique)GetOwner()).SerialNumber);
            }
        }

        /// <summary>
        /// Writes the fields of this location
        /// into an <see cref="IPersistentComponentSink"/>.
        /// </summary>
        /// <param name="concordance">The <see cref="IConcordanceAccess"/> providing access.</param>
        /// <param name="sink">the <see cref="IPersistentComponentSink"/> providing access.</param>
        public virtual void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue("Id", mId.ToString());
            sink.AddComponentIfValid("Point", mPointRef, SerialNumber.IllegalValue);
        }

        /// <summary>
        /// A unique global identifier for this instance.
        /// </summary>
        public Guid Id
        {
            get
            {
                return mId;
            }
        }

        /// <summary>
        /// {@inheritdoc}
        /// </summary>
        public void SetOwner(IPersistentSnapIn owner)
        {
            this.ownerMission.SetOwner(owner);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public IPersistentSnapIn GetOwner()
        {
            return this.ownerMission.GetOwner();
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public void ClearOwner()
        {
            this.ownerMission.ClearOwner();
        }

        /// <summary>
        /// Handles a notification; clears the point reference when the notification carries the serial number of the referenced point.
        /// </summary>
        ///
        /// <param name="Msg">The notification message.</param>
        /// <param name="obj">The notification argument.</param>
        ///
        public virtual void Message(NotificationMessage Msg, object obj)
        {
            if (Msg == NotificationMessage.ReceiveConcordance)
            {
                if (obj is uint)
                {
                    uint oldSerialNumber = (uint)obj;
                    if (mPointRef == oldSerialNumber)
                    {
                        BodyTransact.PropertyChanged(GetOwner(), delegate (uint v)
                        {
                            mPointRef = v;
                        }, SerialNumber.IllegalValue, SendGraphicsChangedOptions.UpdateBounds);
                    }
                }
            }
        }
    }
}
