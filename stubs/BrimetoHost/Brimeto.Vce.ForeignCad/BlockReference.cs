// Stand-in for Brimeto.Vce.ForeignCad.BlockReference of the host application's SDK: an insert of a block definition in the
// drawing; its line is the first line of the definition it inserts.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class BlockReference : LinearEntity, IPolyseg
    {
        public BlockReference(uint serialNumber)
            : base(serialNumber)
        {
        }

        /// <summary>The serial number of the block definition inserted.</summary>
        public uint BlockDefinition { get; set; }

        /// <summary>The members of the block definition inserted (none when it is not in the project).</summary>
        public IEnumerable<ISnapIn> MyBlockDefinition()
            => (Concordance?.Lookup(BlockDefinition) as IEnumerable<ISnapIn>) ?? Enumerable.Empty<ISnapIn>();

        private IPolyseg FirstLine => MyBlockDefinition().OfType<IPolyseg>().FirstOrDefault();

        public PolySeg ComputePolySeg() => FirstLine?.ComputePolySeg();

        public PolySeg ComputePolySeg(ICoordinateSystemDefinition csd) => FirstLine?.ComputePolySeg(csd);

        public PolySeg ComputeVerticalPolySeg() => FirstLine?.ComputeVerticalPolySeg();

        /// <summary>Where the block is inserted.</summary>
        public Brimeto.Vce.Geometry.Point3D Position { get; set; }

        /// <summary>Where the block is inserted (its position).</summary>
        public Brimeto.Vce.Geometry.Point3D InsertionPoint { get => Position; set => Position = value; }

        /// <summary>The serial numbers of the insert's attributes.</summary>
        public List<uint> AttributeList { get; } = new List<uint>();

        /// <summary>The serial number of the block definition inserted (its block definition).</summary>
        public uint BlockSerial { get => BlockDefinition; set => BlockDefinition = value; }

        /// <summary>The name of the block definition inserted.</summary>
        public string BlockName => (Concordance?.Lookup(BlockDefinition) as Brimeto.Vce.Core.Transactions.SnapInTransact)?.Name;

        /// <summary>The insert's scale along its own axes and its rotation about its normal (radians).</summary>
        public double XScaleFactor { get; set; } = 1.0;
        public double YScaleFactor { get; set; } = 1.0;
        public double ZScaleFactor { get; set; } = 1.0;
        public double Rotation { get; set; }
        public double Thickness { get; set; }
        public double LineTypeScale { get; set; }

        /// <summary>What a block insert is made from (an importer gathers it).</summary>
        public class BlockRefData
        {
            public string m_Name;
            public uint m_BlockSerial;
            public Brimeto.Vce.Geometry.Point3D m_InsertionPoint;
            public double m_Rotation;
            public double m_XScaleFactor = 1.0;
            public double m_YScaleFactor = 1.0;
            public double m_ZScaleFactor = 1.0;
            public Brimeto.Vce.Geometry.Vector3D m_Normal = new Brimeto.Vce.Geometry.Vector3D(0.0, 0.0, 1.0);
            public uint m_Layer;
            public bool m_Visible;
            public double m_EntityThickness;
            public double m_LineTypeScale;

            /// <summary>Makes the block insert in the container.</summary>
            public BlockReference CreateEntity(IMemberManagement container)
            {
                var insert = (BlockReference)((Brimeto.Vce.Core.Components.EntityContainerBase)container).Add(typeof(BlockReference));
                insert.Name = m_Name;
                insert.BlockSerial = m_BlockSerial;
                insert.InsertionPoint = m_InsertionPoint;
                insert.Rotation = m_Rotation;
                insert.XScaleFactor = m_XScaleFactor;
                insert.YScaleFactor = m_YScaleFactor;
                insert.ZScaleFactor = m_ZScaleFactor;
                insert.Normal = m_Normal;
                insert.Layer = m_Layer;
                insert.Visible = m_Visible;
                insert.Thickness = m_EntityThickness;
                insert.LineTypeScale = m_LineTypeScale;
                return insert;
            }
        }

        /// <summary>The project the insert lies in.</summary>
        public Brimeto.Vce.Interfaces.Client.IProject HostingProject => GetProject();
    }
}
