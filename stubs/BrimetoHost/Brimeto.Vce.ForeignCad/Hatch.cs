// Stand-in for Brimeto.Vce.ForeignCad.Hatch of the host application's SDK: a CAD hatch (its boundary loops).
namespace Brimeto.Vce.ForeignCad
{
    public class Hatch : ViewEntityWithExtrusion
    {
        public Hatch(uint serialNumber) : base(serialNumber) { }

        public System.Collections.Generic.List<Brimeto.Vce.Geometry.PolySeg.PolySeg> Loops { get; } = new System.Collections.Generic.List<Brimeto.Vce.Geometry.PolySeg.PolySeg>();

        /// <summary>The pattern's name and kind, its scale and angle, the style, and how opaque it is (0 opaque).</summary>
        public string PatternName { get; set; }
        public HatchPatternType PatternType { get; set; }
        public HatchPatternDefinition Pattern { get; set; }
        public double PatternScale { get; set; } = 1.0;
        public double PatternAngle { get; set; }
        public HatchStyle HatchStyle { get; set; }
        public HatchObjectType HatchObjectType { get; set; }
        public byte Transparency { get; set; }

        /// <summary>What a hatch is made from: its boundaries (the serial numbers of closed entities, one array a loop), pattern and look.</summary>
        public class HatchData
        {
            public uint[][] m_Boundaries;
            public System.Drawing.Color m_Color;
            public uint m_Layer;
            public int m_NumberOfLoops;
            public double m_LineTypeScale;
            public uint m_LineStyle;
            public HatchPatternDefinition m_Pattern;
            public double m_PatternAngle;
            public double m_PatternScale;
            public HatchPatternType m_PatternType;
            public string m_PatternName;
            public bool m_Visible;
            public HatchObjectType m_HatchObjectType;
            public Brimeto.Vce.Geometry.Vector3D m_Normal;
            public HatchStyle m_HatchStyle;
        }

        /// <summary>Takes the data's look and pattern; each loop is the joined outlines of its boundary polylines in the hatch's project.</summary>
        public void ImportData(HatchData data)
        {
            Color = data.m_Color;
            Layer = data.m_Layer;
            LineTypeScale = data.m_LineTypeScale;
            LineStyle = data.m_LineStyle;
            Pattern = data.m_Pattern;
            PatternAngle = data.m_PatternAngle;
            PatternScale = data.m_PatternScale;
            PatternType = data.m_PatternType;
            PatternName = data.m_PatternName;
            Visible = data.m_Visible;
            HatchObjectType = data.m_HatchObjectType;
            Normal = data.m_Normal;
            HatchStyle = data.m_HatchStyle;
            Loops.Clear();
            var project = GetProject() as Brimeto.Vce.Core.Components.Project;
            foreach (var loop in data.m_Boundaries ?? new uint[0][])
            {
                var outline = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
                foreach (uint serial in loop)
                    if (project?.Concordance.Lookup(serial) is PolyLine polyLine)
                        outline.Add(polyLine.ComputePolySeg());
                Loops.Add(outline);
            }
        }
    }
}
