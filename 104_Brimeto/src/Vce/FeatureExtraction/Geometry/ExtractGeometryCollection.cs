/*
 * Persists a feature extraction collection that adds a category name and a collection type, Root
 * or ExtractionCategory, on top of the base collection's data, and restricts where it can be
 * placed. ReadBody and WriteBody handle these two values under fixed keys before calling the base
 * implementation. SetSite lets the collection sit only inside a FeatureExtractionContainer or
 * inside another collection of this type, so categories can nest.
 */
using System;
using System.Runtime.InteropServices;

using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Gem.Smooth;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Extensions;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Snapin;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;
using Brimeto.Vce.Surface;


using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Forms;
using Brimeto.Vce.Forms.Toolkit;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Extensions;
using Brimeto.Vce.Geometry.GPSTransform;
using Brimeto.Vce.Geometry.Transformation;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Forms;
using Brimeto.Vce.Interfaces.Persistence;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;
using Brimeto.Vce.SnapIn.Extended;

namespace Brimeto.Vce.FeatureExtraction.Geometry
{
    [SnapInAttribute()]
    [System.Runtime.InteropServices.Guid("88039259-5F39-4B04-841C-4EE808983E82")]
    public class ExtractGeometryCollection : FeatureExtractionCollection
    {
        public ExtractGeometryCollection(uint serialNumber) : base(serialNumber)
        {
        }

        #region Properties
        private string _categoryName;

        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }

        private ExtractGeometryCollectionType _collectionType;

        public ExtractGeometryCollectionType CollectionType
        {
            get { return _collectionType; }
            set { _collectionType = value; }
        }

        #endregion //Properties

        #region Methods
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            _categoryName = source.GetString("CategoryName");
            // An integer outside the enum leaves _collectionType unchanged (Root for a new
            // instance) rather than storing an undefined value.
            int typeNumber = source.GetInt32("CollectionType");
            if (Enum.IsDefined(typeof(ExtractGeometryCollectionType), typeNumber))
                _collectionType = (ExtractGeometryCollectionType)typeNumber;

            base.ReadBody(concordance, transactionManager, source);
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue("CategoryName", _categoryName);
            // Written as its integer value, which ReadBody checks against the enum before use.
            sink.AddValue("CollectionType", (int)_collectionType);
            base.WriteBody(concordance, sink);
        }

        public override void SetSite(object site)
        {
            // Any other site type is refused with SiteRefusedException, whose message names this
            // type, both allowed types and the refused one.
            if (!(site is FeatureExtractionContainer) && !(site is ExtractGeometryCollection))
            {
                throw new SiteRefusedException(string.Format("{0} can only be placed inside a {1} or {2}, not a {3}.", GetType().Name, typeof(FeatureExtractionContainer).Name, typeof(ExtractGeometryCollection).Name, site.GetType().Name));
            }
            else
                base.SetSite(site);
        }
        #endregion //Methods

        /// <summary>
        /// Root is 0, so it is the type a collection has before ReadBody or an explicit assignment.
        /// </summary>
        public enum ExtractGeometryCollectionType
        {
            Root = 0,
            ExtractionCategory = 1
        }
    }
}
