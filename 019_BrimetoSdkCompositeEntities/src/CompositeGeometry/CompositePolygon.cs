using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ModelSpaces;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;
using Brimeto.Properties;
using Brimeto.Vce.ForeignCad;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    /// <summary>
    /// Handles the functionality of defining and manipulating the element in Composite Entities
    /// as this object is a Polygon.
    /// </summary>
    [SnapIn(Selectable = typeof(CompositePolygonDefineSelection)),
        Guid("39693883-3149-447F-A1ED-F166A081E62F")]
    public class CompositePolygon : CompositeGeometry, ICompositePolygon, IPolygonFeatureHost, IHaveCustomArea
    {
        private readonly CompositePolygonRenderer m_renderer;

        private const string C_FillTransparency = nameof(FillTransparency);
        private const string C_FillColor = nameof(FillColor);
        private const byte C_DefaultFillTransparency = 50;
        private byte m_fillTransparency = C_DefaultFillTransparency;
        private Color m_fillColor = ByLayer.Color;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serialNumber">The SnapIn's unique serial number</param>
        /// <param name="queryTextMetrics">The IQueryTextMetrics service provider</param>
        public CompositePolygon(uint serialNumber, IQueryTextMetrics queryTextMetrics) : base(serialNumber)
        {
            m_renderer = new CompositePolygonRenderer(this,queryTextMetrics);
        }

        /// <summary>
        /// Gets or sets the fill transparency value.
        /// </summary>
        /// <value>
        /// The  fill transparency value.
        /// </value>
        public byte FillTransparency
        {
            get => m_fillTransparency;

            set
            {
                BodyTransact.PropertyChanged(this,
                    newValue => m_fillTransparency = newValue,
                    value,
                    PropertyKeys.CompositePolygon_FillTransparency,
                    m_fillTransparency,
                    SendGraphicsChangedOptions.None);
            }
        }

        /// <summary>
        /// Gets or sets the color of the fill.
        /// </summary>
        /// <value>
        /// The color of the fill.
        /// </value>
        public Color FillColor
        {
            get => m_fillColor;

            set
            {
                BodyTransact.PropertyChanged(this,
                    newValue => m_fillColor = newValue,
                    value,
                    PropertyKeys.CompositePolygon_FillColor,
                    m_fillColor,
                    SendGraphicsChangedOptions.None);
            }
        }

        /// <summary>
        /// Gets the renderer for this object
        /// </summary>
        protected override CompositeGeometryRenderer Renderer => m_renderer;

        /// <summary>
        /// Gets the description of this item
        /// </summary>
        public override string Description => StringTable.CompositePolygon_Description;

        #region IPersist

        /// <summary>
        /// Reads the body of this object
        /// </summary>
        /// <param name="concordance">The concordance from which to read data</param>
        /// <param name="transactionManager">The transaction manager from which to read</param>
        /// <param name="source">The io source from which to read</param>
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
            IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);

            m_fillTransparency =
                (byte)source.GetInt32(PropertyKeys.CompositePolygon_FillTransparency);
            m_fillColor = Color.FromArgb(source.GetInt32(PropertyKeys.CompositePolygon_FillColor));
        }

        /// <summary>
        /// Writes the body of this object
        /// </summary>
        /// <param name="concordance">The concordance in which to write the data</param>
        /// <param name="sink">The io sink in which to write the data</param>
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);

            sink.AddValue(PropertyKeys.CompositePolygon_FillTransparency, (int)m_fillTransparency);
            sink.AddValue(PropertyKeys.CompositePolygon_FillColor, m_fillColor.ToArgb());
        }

        #endregion //IPersist

        /// <summary>
        /// Gets the area.
        /// </summary>
        public double Area
        {
            get
            {
                var regions = m_renderer.CachedRegions.Regions();

                if (!regions.Any())
                {
                    return 0;
                }

                var areaTotal = 0.0;

                foreach (var region in regions)
                {
                    areaTotal += region.TotalArea();
                }

                return areaTotal;
            }
        }

        /// <summary>
        /// Determines if the passed in Sna-p -In is support by Composite Entities.
        /// Composite Entities does not support Points, Geolabels etc. 
        /// This method returns true if it is a support type.
        /// </summary>
        /// <param name="snapIn">The snap-in to check if supported.</param>
        /// <returns>
        ///   <c>true</c> if the snapIn is supported; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsSnapInSupportedStatic(ISnapIn snapIn)
        {
            return snapIn is Polygon ||
                   snapIn is Linestring ||
                   snapIn is Line ||
                   snapIn is PolyLine ||
                   snapIn is Poly3D ||
                   snapIn is Arc;
        }

        /// <summary>
        /// Determines if the passed in Snap-In is support by Composite Entities.
        /// Composite Entities does not support Points, Geolabels etc. 
        /// <para>This method returns true if it is a support type.</para>
        /// </summary>
        /// <param name="snapIn">The snap-in to check if supported.</param>
        /// <returns>
        ///   <c>true</c> if the snapIn is supported; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsSnapInSupported(ISnapIn snapIn)
        {
            return IsSnapInSupportedStatic(snapIn);
        }

        /// <summary>
        /// Validates the Composite Entity has the correct number of minimum entities.
        /// </summary>
        /// <returns></returns>
        public override bool IsNumberOfNodesValid()
        {
            return CheckCompositeMinimumNodeCounts(true);
        }

        /// <summary>
        /// Adds one or more entities as children of this Composite object.
        /// </summary>
        /// <param name="entities">The entities to add to this object</param>
        public override void AddEntities(ICompositeGeometryEntity[] entities)
        {
            base.AddEntities(entities);
            SetEntitiesFillTransparency(this, 0);
        }

        /// <summary>
        /// Will change the Entities in the Composite Entities. 
        /// </summary>
        /// <param name="entities"></param>
        public override void ChangeEntities(ICompositeGeometryEntity[] entities)
        {
            //First we will find out which ones are new entities.
            var newEntities = this.Where(a => IsPersistantItemInEntities(a, entities)).ToList();
            base.ChangeEntities(entities);
            ResetFillTransparency(newEntities);
        }

        /// <summary>
        /// This method will populate fill transparency property of polygon entities to the default value.
        /// </summary>
        /// <param name="list">
        /// <para>If the list parameter is null or an empty collection all entities will be processed.</para>
        /// <para>Otherwise only those entities contained in the list will be processed.</para>
        /// </param>
        public void ResetFillTransparency(IEnumerable<ICompositeGeometryEntityPersistantItem> list)
        {
            var work = this as IEnumerable<ICompositeGeometryEntityPersistantItem>;

            if (list != null)
            {
                if (list.Any())
                {
                    work = list;
                }
            }

            SetEntitiesFillTransparency(work, C_DefaultFillTransparency);
        }

        private void SetEntitiesFillTransparency(IEnumerable<ICompositeGeometryEntityPersistantItem> values, byte newValue)
        {
            foreach (var entity in values)
            {
                if (entity.SnapIn != null)
                {
                    var polygon = entity.SnapIn as Polygon;

                    if (polygon != null)
                    {
                        polygon.FillTransparency = newValue;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the entities geometry type.
        /// </summary>
        /// <value>
        /// The type of the polygon geometry.
        /// </value>
        public override GeometryTypes GeometryType => GeometryTypes.Polygon;

        /// <summary>
        /// Tries to create a polygon feature for the ICompositeGeometry,
        /// using the polygon feature definition provided
        /// and host the polygon feature in the ICompositeGeometry.
        /// </summary>
        /// <param name="pfd">
        /// The polygon feature definition to add.
        /// </param>
        /// <returns>
        /// The added feature or null if no feature was added
        /// due to any conditions, which prevented adding the feature.
        /// </returns>
        public IPolygonFeature CreateAndHost(IPolygonFeatureDefinition pfd)
        {
            return CreateAndHost(pfd, null);
        }

        /// <summary>
        /// Tries to create a polygon feature for the ICompositeGeometry,
        /// using the polygon feature definition provided
        /// and host the polygon feature in the ICompositeGeometry.
        /// </summary>
        /// <param name="pfd">
        /// The polygon feature definition to add.
        /// </param>
        /// <param name="attributeValues">
        /// Attribute Values
        /// </param>
        /// <returns>
        /// The added feature or null if no feature was added
        /// due to any conditions, which prevented adding the feature.
        /// </returns>
        public IPolygonFeature CreateAndHost(IPolygonFeatureDefinition pfd, IEnumerable<object> attributeValues)
        {
            DeleteFeatureAndUnhost();
            if (pfd == null)
            {
                return null;
            }

            var fm = GetFeatureManager();
            if (fm == null)
            {
                return null;
            }

            var feature = attributeValues == null
                ? fm.Add(this, pfd)
                : fm.Add(this, pfd, attributeValues);

            Feature = feature;

            Layer = pfd.Layer;
            FillTransparency = pfd.FillTransparency;
            Color = pfd.BorderColor;
            FillColor = pfd.FillColor;
            Name = pfd.Name;

            return feature;
        }
    }
}
