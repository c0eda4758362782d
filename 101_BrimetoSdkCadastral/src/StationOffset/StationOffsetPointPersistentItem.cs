using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.Cadastral.Interfaces;
using Brimeto.Sdk.Interfaces.Attributes;
using Brimeto.Properties;
using Brimeto.Vce.Core;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Features.Observations;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Duplicator;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Sdk.Cadastral.StationOffset
{
    /// <summary>
    /// This is the type needed for persisting the components of the stations and offsets
    /// </summary>
    [Serializable]
    [PersistentObject]
    [Guid("E5693254-FA82-4F69-97E7-18DF48B74B9A")]
    public class StationOffsetPointPersistentItem : IStationOffsetPointPersistantItem
    {
        #region Variables

        private Guid m_Id = Guid.NewGuid();
        private string m_PointId = string.Empty;
        private double m_Offset = 0.0;
        private string m_FeatureCode = string.Empty;
        private Double m_Station = 0.0;
        private UInt32 m_Point;

        [NonSerialized]
        private PersistentObjectOwner<StationOffsetFactory> m_PersistentObjectOwner = new PersistentObjectOwner<StationOffsetFactory>();

        #endregion


        /// <summary>
        /// Default constructor
        /// </summary>
        public StationOffsetPointPersistentItem()
        {

        }

        /// <summary>
        /// Constructs a persistence item you can pass through persistence based on the station and offset point interface
        /// </summary>
        /// <param name="stationOffsetPoint"></param>
        public StationOffsetPointPersistentItem (IStationOffsetPoint stationOffsetPoint)
        {
            this.Point = stationOffsetPoint.Point;
            this.PointId = stationOffsetPoint.PointId;
            this.Station = stationOffsetPoint.Station;
            this.Offset = stationOffsetPoint.Offset;
            this.FeatureCode = stationOffsetPoint.FeatureCode;
            return;
        }

        #region INodeDescription Members

        public Guid Id
        {
            get
            {
                return m_Id;
            }
        }
        #endregion

        #region IStationOffsetPointPersistantItem Members

        /// <summary>
        /// surever point 
        /// </summary>
        public ISurveyPoint Point
        {
            get
            {
                // check if the point is valid in collection
                if (m_Point > ConcordanceNode.kFirstValidComponent)
                {
                    // get the collection from the vce object and return item
                    return (ISurveyPoint)GetOwner().GetConcordanceAccess()[m_Point];
                }

                return null;
            }
            set
            {
                if (null == value)
                {
                    throw new NullReferenceException("You can not assign a null " + typeof(ISurveyPoint).Name + " to " + typeof(IStationOffsetPointPersistantItem).Name);
                }

                ISnapIn snapIn = (ISnapIn)value;
                if (null == snapIn)
                {
                    throw new ArgumentException("You can not cast a " + typeof(ISurveyPoint).Name + " to " + typeof(ISnapIn).Name);
                }

                BodyTransact.PropertyChanged(
                    GetOwner(),  // VCE object
                    new Action<uint>((p) => m_Point = p), // action for transaction
                    ((IUnique)snapIn).SerialNumber, // serial number for survey point
                    PropertyKeys.StationOffsetPointPersistent_Point, // property key
                    m_Point, // old value
                    SendGraphicsChangedOptions.None);
            }

        }

        /// <summary>
        /// Return or sets the point id
        /// </summary>
        public string PointId
        {
            get
            {
                return m_PointId;
            }
            set
            {
                BodyTransact.PropertyChanged(
                   GetOwner(),  // VCE object
                   new Action<string>((id) => m_PointId = id), // action for transaction
                   value, // new id
                   PropertyKeys.StationOffsetPointPersistent_PointId, // property key
                   m_PointId, // old value
                   SendGraphicsChangedOptions.None);
            }
        }

        /// <summary>
        /// Returns or sets the feature code
        /// </summary>
        public string FeatureCode
        {
            get
            {
                return m_FeatureCode;
            }
            set
            {
                BodyTransact.PropertyChanged(
                   GetOwner(),  // VCE object
                    new Action<string>((fc) => m_FeatureCode = fc), // action for transaction
                    value, // new code
                    PropertyKeys.StationOffsetPointPersistent_FeatureCode, // property key
                    m_FeatureCode, // old value
                    SendGraphicsChangedOptions.None);
            }
        }

        public double Offset
        {
            get
            {
                return m_Offset;
            }
            set
            {
                BodyTransact.PropertyChanged(
                   GetOwner(),  // VCE object
                    new Action<double>((d) => m_Offset = d), // action for transaction
                    value, // new offset
                    PropertyKeys.StationOffsetPointPersistent_Offset, // property key
                    m_Offset, // old value
                    SendGraphicsChangedOptions.None);
            }
        }

        /// <summary>
        /// returns or sets the station
        /// </summary>
        public double Station
        {
            get
            {
                return m_Station;
            }
            set
            {
                BodyTransact.PropertyChanged(
                   GetOwner(),  // VCE object
                    new Action<double>((d) => m_Station = d), // action for transaction
                    value, // new station 
                    PropertyKeys.StationOffsetPointPersistent_Station, // property key
                    m_Station, // old value
                    SendGraphicsChangedOptions.None);
            }
        }

        #endregion

        #region IPersistentObject Members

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
                case NotificationMessage.EditRecoveryComplete:
                    {
                        // clear the point when the referenced survey point is the one concerned
                        if (obj is uint && (uint)obj == m_Point)
                        {
                            BodyTransact.PropertyChanged(
                                GetOwner(),  // VCE object
                                new Action<uint>((p) => m_Point = p), // action for transaction
                                ConcordanceNode.kFirstValidComponent, // survey point is inaccessible 
                                PropertyKeys.StationOffsetPointPersistent_Point, // property key
                                m_Point, // old value
                                SendGraphicsChangedOptions.None);
                        }
                    }
                    break;

                case NotificationMessage.CalculateComplete:
                    NMCalculateEventArgs args = obj as NMCalculateEventArgs;
                    if ((null != args && args.Reason != NMCalculateReason.Recalculation))
                    {
                        UpdatePropertiesFromPoint();
                    }
                    break;

                default:
                    // ignore this message
                    break;
            }
        }

        /// <summary>
        /// Updates the id and feature code from the point
        /// </summary>
        private void UpdatePropertiesFromPoint ()
        {
            if (null != Point)
            {
                UpdatePointId();
                UpdateFeatureCode();
            }
        }

        /// <summary>
        /// updates the feature code from the point
        /// </summary>
        private void UpdateFeatureCode()
        {
            // get the project from the owner
            StationOffsetContainer container = ((IProjectEntity)GetOwner())?.GetSite() as StationOffsetContainer;
            if (null != container)
            {
                FeatureCodeObservation feature = null;
                feature = new FeatureCodeObservation(container.Project);
                // update the feature code note feature code does its own transactions 
                feature.Populate((IFeatureCodeHost)Point);

                if (feature.RawString != FeatureCode)
                {
                    FeatureCode = feature.RawString;
                }
            }
        }

        /// <summary>
        /// Update the point id from the point
        /// </summary>
        private void UpdatePointId()
        {
            // test if we need to update the id's
            if (((IPoint)Point).PointID != PointId)
            {
                PointId = ((IPoint)Point).PointID;
            }
        }

        public void RecordDependencies(IDuplicatorInternals duplicator)
        {
            if (null != Point)
            {
                duplicator.SetDuplicationOrder(((ISnapIn)Point), ((ISnapIn)GetOwner()));
            }
        }



        /// <summary>
        /// Specialized version of NewBody should be used if the object derives 
        /// it's locations or orientations from other objects and the original 
        /// object should have been operated on before ourselves when first 
        /// created.
        /// </summary>
        /// <param name="concordance">Access concurrency bodies in the VCE object.</param>
        /// <param name="transactionManager">Access to transactions.</param>
        /// <param name="creationSupport">Set duplication order of VCE objects.</param>
        public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
        {
            // nothing to do here
        }

        /// <summary>
        /// Merge information from body source into the current body. Note that
        /// PropertyChanged transactions must be done without duplicator
        /// transactions as the changed properties in the body are already set 
        /// within the source. 
        /// </summary>
        /// <param name="concordance">access concurrency bodies in the VCE object</param>
        /// <param name="source">The persistence object.</param>
        /// <param name="queryClient">How to handle querying user, not querying or defaults.</param>
        public void MergeBody(IConcordanceAccess concordance, Brimeto.Vce.Persistence.IPersistentComponentSource source, IQueryMerge queryClient)
        {
            ReadBody(concordance, GetOwner().GetTransactionCollector(), source);
        }

        /// <summary>
        /// Sets the body according to the property values within the source.
        /// </summary>
        /// <param name="concordance">Access concurrency bodies in the VCE object.</param>
        /// <param name="transactionManager">Access to transactions.</param>
        /// <param name="source">The persistence object.</param>
        public void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, Brimeto.Vce.Persistence.IPersistentComponentSource source)
        {
            m_Id = new Guid(source.GetString(StationOffsetPointPersistent_Id.Id));
            m_Point = source.GetComponent(StationOffsetPointPersistent_Point.Id);
            if (m_Point > ConcordanceNode.kFirstValidComponent)
            {
                concordance.AddObserver(m_Point, GetOwner().SerialNumber);
            }

            m_PointId = source.GetString(StationOffsetPointPersistent_PointId.Id);
            m_Offset = source.GetDouble(StationOffsetPointPersistent_Offset.Id);
            m_FeatureCode = source.GetString(StationOffsetPointPersistent_FeatureCode.Id);
            m_Station = source.GetDouble(StationOffsetPointPersistent_Station.Id);
        }

        /// <summary>
        /// Writes contents of body to sink for persistence.
        /// </summary>
        /// <param name="concordance">Gather all objects referenced and store dependencies in Sink's concordance.</param>
        /// <param name="sink">The persistence object.</param>
        public void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue(StationOffsetPointPersistent_Id.Id, m_Id.ToString());
            sink.AddValue(StationOffsetPointPersistent_Offset.Id, m_Offset);
            sink.AddValue(StationOffsetPointPersistent_Station.Id, m_Station);
            sink.AddComponentIfValid(StationOffsetPointPersistent_Point.Id, m_Point,
                                            ConcordanceNode.kFirstValidComponent);
            sink.AddValue(StationOffsetPointPersistent_PointId.Id, m_PointId);
            sink.AddValue(StationOffsetPointPersistent_FeatureCode.Id, m_FeatureCode);
        }

        #endregion
    }
}
