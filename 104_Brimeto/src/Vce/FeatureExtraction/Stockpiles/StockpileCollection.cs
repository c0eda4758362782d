/*
 * A feature extraction collection that stores three settings of its own: a grid size, a text style
 * serial and a label layer serial. ReadBody and WriteBody both handle the base body first and then
 * these three values under their BodyFormat keys, in the same order. SetSite accepts only a
 * FeatureExtractionContainer or another StockpileCollection, so one collection can be sited inside
 * another.
 */
using System;
using System.Runtime.InteropServices;

using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.FeatureExtraction.Stockpiles
{
    [SnapIn]
    [Guid("29C900CF-557A-453F-B2C7-E4D4F5E01293")]
    public class StockpileCollection : FeatureExtractionCollection
    {
        /// <summary>
        /// Used until ReadBody or a caller assigns GridSize.
        /// </summary>
        private const double DEFAULT_GRID_SIZE = 0.2;

        #region Private Fields

        private double gridSize = DEFAULT_GRID_SIZE;
        /// <summary>
        /// Stays zero until ReadBody or a caller assigns TextStyleSerial.
        /// </summary>
        private UInt32 textStyleSerial = 0;
        private UInt32 layerLayerSerial = 0;

        #endregion

        #region Constructors

        public StockpileCollection(UInt32 serialNumber)
            : base(serialNumber)
        {
        }

        #endregion

        #region Persistance

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            // Loading goes through the public setters, which store the values without any check.
            GridSize = source.GetDouble(BodyFormat.GridSize_0_12);
            TextStyleSerial = source.GetUInt32(BodyFormat.TextStyleSerial_0_13);
            LabelLayerSerial = source.GetUInt32(BodyFormat.LabelLayerSerial_0_14);
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue(BodyFormat.GridSize_0_12, GridSize);
            sink.AddValue(BodyFormat.TextStyleSerial_0_13, this.TextStyleSerial);
            sink.AddValue(BodyFormat.LabelLayerSerial_0_14, this.LabelLayerSerial);
        }

        #endregion

        public double GridSize
        {
            get { return gridSize; }
            // Any value is accepted, including zero or a negative size.
            set { gridSize = value; }
        }
        public UInt32 TextStyleSerial
        {
            get { return textStyleSerial; }
            set { textStyleSerial = value; }
        }
        public UInt32 LabelLayerSerial
        {
            get { return layerLayerSerial; }
            // layerLayerSerial is the backing field for LabelLayerSerial, and the persisted key is
            // LabelLayerSerial_0_14.
            set { layerLayerSerial = value; }
        }

        public override void SetSite(object site)
        {
            // Any other site type makes the method throw before base.SetSite runs, so a refused
            // site is never attached.
            if (!(site is FeatureExtractionContainer || site is StockpileCollection)) {
                throw new SiteRefusedException(String.Format(StringTable.Error_TypeIsNotValidSiteForTypeFormat, GetType().Name, typeof(FeatureExtractionContainer).Name, typeof(StockpileCollection).Name, site.GetType().Name));
            }
            base.SetSite(site);
        }
    }
}
