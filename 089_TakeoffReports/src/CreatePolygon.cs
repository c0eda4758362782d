/*
 * Builds a polygon in the project's Polygons container from settings held in this object, with a
 * fill color and name taken from a material object. The constructor sets defaults and then
 * resolves the fill color from the given serial, which can also replace the default name. Callers
 * may change the properties, optionally hand over a polyseg with Add, then call Create. Create
 * adds the polygon, copies the settings onto it and appends any stored polyseg. After that, Append
 * can extend the same polygon.
 */
using System.Drawing;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Construction;

namespace Takeoff.Reports
{
    public class CreatePolygon
    {
        private string _name;
        private uint _layer;
        private DTMSharpness _sharpness;
        private string _creationCaption;
        private uint _surface;
        private bool _breaklineMode;
        private uint _lineStyle;
        private double _lineStyleScale;
        private Color _lineColor;
        private bool _closed;
        private uint _featureDefinition;
        private bool _extendVertical;
        private readonly Brimeto.Vce.Core.Components.Project _project;
        /// <summary>
        /// Stays null until Create runs; Append does nothing while it is null.
        /// </summary>
        private Polygon _polygon;
        /// <summary>
        /// Polyseg stored by Add. It is appended only by a later Create.
        /// </summary>
        private PolySeg _lines;
        #region Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public uint Layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        public DTMSharpness Sharpness
        {
            get { return _sharpness; }
            set { _sharpness = value; }
        }

        public string CreationCaption
        {
            get { return _creationCaption; }
            set { _creationCaption = value; }
        }

        public uint Surface
        {
            get { return _surface; }
            set { _surface = value; }
        }

        /// <summary>Polygon line in breakline mode.</summary>
        public bool BreaklineMode
        {
            get { return _breaklineMode; }
            set { _breaklineMode = value; }
        }

        public uint LineStyle
        {
            get { return _lineStyle; }
            set { _lineStyle = value; }
        }

        public double LineStyleScale
        {
            get { return _lineStyleScale; }
            set { _lineStyleScale = value; }
        }

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        public bool Closed
        {
            get { return _closed; }
            set { _closed = value; }
        }

        public uint FeatureDefinition
        {
            get { return _featureDefinition; }
            set { _featureDefinition = value; }
        }

        public bool ExtendVertical
        {
            get { return _extendVertical; }
            set { _extendVertical = value; }
        }

        public Color FillColor { get; set; }

        public byte FillTransparency { get; set; }
        #endregion

        /// <summary>Constructor</summary>
        /// <param name="project">Project.</param>
        /// <param name="id">Serial of the object whose material determines the fill color.</param>
        public CreatePolygon(Brimeto.Vce.Core.Components.Project project, uint id = 0)
        {
            _project = project;

            Name = Linestring.DefaultName;
            Surface = 0;

            Sharpness = DTMSharpness.dtmNone;
            CreationCaption = string.Empty;
            BreaklineMode = false;
            LineStyle = (uint)LinestringLinestyle.Soild;
            LineStyleScale = AlignmentBase.DefaultLinestyleScale;
            Layer = 0;
            LineColor = AlignmentBase.DefaultColor;
            Closed = false;
            FeatureDefinition = 0;
            ExtendVertical = true;
            // This runs after Name gets its default, so a material name found by GetMaterialColor
            // overrides it.
            FillColor = GetMaterialColor(id);
            FillTransparency = 0;
        }

        //Determine fill color from the material
        private Color GetMaterialColor(uint id)
        {
            // Returned unchanged when id is 0, when the looked-up object matches none of the cases
            // below, or when a layer material's layer is not in the Layers container.
            Color color = AlignmentBase.DefaultColor;

            if (id != 0)
            {
                ISnapIn snapIn = _project.Concordance.Lookup(id);

                // A site improvement points to its material through MaterialProperties, so the
                // lookup is redone with that serial and the checks below apply to the material.
                TakeoffSiteImprovement takeoffSiteImprovement = snapIn as TakeoffSiteImprovement;
                if (takeoffSiteImprovement != null)
                {
                    snapIn = _project.Concordance.Lookup(takeoffSiteImprovement.MaterialProperties);
                }
                
                // A nonspecific subgrade gets a fixed color and returns early, so Name keeps its
                // default.
                if (snapIn is NonspecificSubgrade)
                {
                    color = Color.FromArgb(141, 119, 204);
                    return color;
                }

                TakeoffLayerMaterials layerMaterial = snapIn as TakeoffLayerMaterials;
                MiscArea misc;
                bool useLayerColor = true;
                // For a layer material, the name always comes from its site improvement. That site
                // improvement supplies the color only if it is a MiscArea.
                if (layerMaterial != null)
                {
                    IMaterial mat = layerMaterial.SiteImprovement;
                    Name = mat.Name;
                    misc = layerMaterial.SiteImprovement as MiscArea;
                }
                else
                {
                    misc = snapIn as MiscArea;
                    if (misc != null)
                    {
                        Name = misc.Name;
                    }
                }

                // A MiscArea color, whether reached directly or through a layer material, takes
                // precedence over the layer's color.
                if (misc != null)
                {
                    color = misc.Color;
                    useLayerColor = false;
                }

                if (useLayerColor)
                {
                    if (layerMaterial != null)
                    {
                        // Example: a layer material whose site improvement is not a MiscArea and
                        // whose LayerSerial is in this collection takes that layer's DefaultColor.
                        LayerCollection layers = (LayerCollection)_project.GetMemberContainer(MandatoryContainers.Layers);
                        if (layers.Contains(layerMaterial.LayerSerial))
                        {
                            color = ((Brimeto.Vce.Core.Components.Layer)layers[layerMaterial.LayerSerial]).DefaultColor;
                        }
                    }
                }
            }

            return color;
        }

        /// <summary>Create a new polygon. A polyseg given by Add() is appended to it.</summary>
        /// <returns>True if created, false if not.</returns>
        public bool Create()
        {
            // Each call adds a new Polygon to the container and replaces the reference held here,
            // so later Append calls go to the newest polygon.
            _polygon = (Polygon)_project.GetMemberContainer(MandatoryContainers.Polygons).Add(typeof(Polygon));

            _polygon.Color = LineColor;

            _polygon.Name = Name;
            // The two DTMSharpness enums are converted by a plain cast, so their underlying values
            // are assumed to line up.
            _polygon.Sharpness = (Brimeto.Vce.Data.Construction.DTMSharpness)Sharpness;
            _polygon.LineStyle = LineStyle;
            _polygon.LineTypeScale = LineStyleScale;
            _polygon.Layer = Layer;
            // Closed is applied only to polygons that can be open. The setting is skipped when
            // IsAlwaysClosed is true.
            if (!_polygon.IsAlwaysClosed)
            {
                _polygon.Closed = Closed;
            }
            _polygon.ExtendVertical = ExtendVertical;
            _polygon.FillColor = FillColor;
            _polygon.FillTransparency = FillTransparency;

            // The stored polyseg is appended after all properties are set. It stays stored, so
            // another Create appends it to that new polygon as well.
            if (_lines != null)
            {
                Append(_lines);
            }


            return true;
        }

        /// <summary>Store a copy of a polyseg to be appended to the polygon when it is created.</summary>
        /// <param name="ps">A polyseg.</param>
        public void Add(PolySeg ps)
        {
            // Only one polyseg is kept: each call replaces the previous one. A null ps throws
            // here.
            _lines = (PolySeg)ps.Clone();
        }

        /// <summary>Add to the end of the created polygon.</summary>
        /// <param name="ps"></param>
        public void Append(PolySeg ps)
        {
            // Calls made before Create, or with a null polyseg, are silently ignored.
            if (ps == null || _polygon == null)
            {
                return;
            }

            // The polyseg is wrapped in a PadPolyseg with a null second argument before being
            // added to the end of the polygon.
            PadPolyseg padPolyseg = new PadPolyseg(ps, null);
            _polygon.Append(padPolyseg, true);
        }
    }
}
