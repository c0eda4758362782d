using System;
using System.Runtime.InteropServices;
using Brimeto.Properties;
using Brimeto.Sdk.Cadastral.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Sdk.Cadastral.StationOffset
{
    [Serializable]
    [PersistentObject]
    [Guid("9D3D7959-00FF-43D8-A1F7-8EF9F361B396")]
    public class StaionOffsetCoordinate : IStationOffsetCoordinate
    {
        [NonSerialized]
        private PersistentObjectOwner<StationOffsetFactory>
            m_PersistentObjectOwner = new PersistentObjectOwner<StationOffsetFactory>();
        private Guid m_Id = Guid.NewGuid();
        
        private uint m_PointSerialNumber;
        private Point3D m_Position = Point3D.Undefined;

        public StaionOffsetCoordinate()
        {

        }
        public Guid Id { get { return m_Id; } }
        public uint PointSerialNumber
        {
            get { return m_PointSerialNumber; }
            set {
                this.PropertyChanged<uint>(GetOwner(), s => m_PointSerialNumber = s, value,
                     PropertyKeys.StationOffsetCoordinate_PointSerialNumber,
                     ref m_PointSerialNumber, SendGraphicsChangedOptions.Default);
            }
        }

        public Point3D Position
        {
            get { return m_Position; }
            set {
                this.PropertyChanged<Point3D>(GetOwner(), (pos) => m_Position = pos, value,
                    PropertyKeys.StationOffsetCoordinate_Position, ref m_Position, SendGraphicsChangedOptions.Default);
            }
        }


        #region IPersistentObject
        public void ClearOwner()
        {
            m_PersistentObjectOwner.ClearOwner();
        }
        public IPersistentSnapIn GetOwner()
        {
            return m_PersistentObjectOwner.GetOwner();
        }
        public void SetOwner(IPersistentSnapIn owner)
        {
            m_PersistentObjectOwner.SetOwner(owner);
        }

        public void Message(NotificationMessage msg, object obj)
        {
            switch (msg)
            {
                case NotificationMessage.SerialNumberReal:
                    {
                        if (obj is uint)
                        {
                            uint serialNumber = (uint)obj;

                            // exit quickly if we should not act
                            if (PointSerialNumber != serialNumber) { return; }

                            this.PropertyChanged<uint>(GetOwner(), (p) => m_PointSerialNumber = p, 0,
                                    PropertyKeys.StationOffsetCoordinate_PointSerialNumber,
                                    ref m_PointSerialNumber, SendGraphicsChangedOptions.Default);
                        }
                        break;
                    }
                case NotificationMessage.Calculate:
                    {
                        NMCalculateEventArgs cea = obj as NMCalculateEventArgs;

                        if ((null != cea) && (NMCalculateEventArgs.Reasons.Verify != cea.Reason))
                        {
                            cea.NotifyUIOfChange |= UpdatePositionFromPoint();
                        }
                        break;
                    }
            }
        }

        public bool UpdatePositionFromPoint()
        {
            bool updated = false;

            IPointLocation ipl = null;

            if (m_PointSerialNumber > 0)
                ipl = (GetOwner().GetConcordanceAccess()[PointSerialNumber] as IPointLocation);

            if ((null != ipl) && (!Position.IsDuplicate(ipl.Position)))
            {
                updated = true;
                Position = ipl.Position;
            }
            return updated;
        }

        public void RecordDependencies(IDuplicatorInternals duplicator)
        {
            // Make sure the duplication order between points and station offsets is maintained.
            if (PointSerialNumber > 0)
            {
                ISnapIn snap = GetOwner().GetConcordanceAccess()[m_PointSerialNumber];
                duplicator.SetDuplicationOrder(snap, GetOwner());
            }
        }

        /// <summary>
        /// This is called by the snap-in when a new object is constructed.
        /// For example, the user has selected the menu item to contruct a new object.
        /// </summary>
        public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
            ICreationInformation creationSupport)
        {
            // No special action.
        }

        /// <summary>
        /// Merge the object with <paramref name="source"/> via <paramref name="concordance"/>.
        /// Reads the object in addition to registering the new concordance mapping.
        /// </summary>
        public void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source,
            IQueryMerge queryClient)
        {
            ReadBody(concordance, this.GetOwner().GetTransactionCollector(), source);
        }

        /// <summary>
        /// Read the object state from the storage through <paramref name="source"/> "pulling" the state. 
        /// Register the new concordance mapping by calling <see cref="IConcordanceAccess.AddObserver"/>.
        /// </summary>
        public void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
            IPersistentComponentSource source)
        {
            m_Id = new Guid(source.GetString(Strings.StationOffsetCoordinate_Id_Key));

            // Read the point serial number from store.
            m_PointSerialNumber = source.GetComponent(Strings.StationOffsetCoordinate_PointSerialNumber_Key);

            // Register the new mapping with concordance.
            if (m_PointSerialNumber > 0)
                concordance.AddObserver(m_PointSerialNumber, ((IUnique)this.GetOwner()).SerialNumber);

            m_Position = new Point3D(source, Strings.StationOffsetCoordinate_Position_Key);
        }

        /// <summary>
        /// Write the object to the local storage. Use <paramref name="concordance"/> to translate 
        /// reference to objects to serial numbers.
        /// </summary>
        public void WriteBody(IConcordanceAccess concordance,
            IPersistentComponentSink sink)
        {
            sink.AddValue(Strings.StationOffsetCoordinate_Id_Key, m_Id.ToString());

            // Write the point serial number to store.
            sink.AddComponentIfValid(Strings.StationOffsetCoordinate_PointSerialNumber_Key, m_PointSerialNumber, 0);

            m_Position.SubSinkSerialize(sink, Strings.StationOffsetCoordinate_Position_Key);
        }
        #endregion
    }
}
