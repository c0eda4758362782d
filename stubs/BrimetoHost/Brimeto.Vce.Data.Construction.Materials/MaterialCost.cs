// Stand-in for Brimeto.Vce.Data.Construction.Materials.MaterialCost of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Specialized;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>The cost of a material and the unit it is priced in, read from a packed cost type: the unit type (8 bits),
    /// the material unit (4 bits), the user unit's type (8 bits) and the user unit flag (1 bit).</summary>
    public class MaterialCost
    {
        private static readonly BitVector32.Section unitTypeSection = BitVector32.CreateSection(255);
        private static readonly BitVector32.Section materialUnitSection = BitVector32.CreateSection(15, unitTypeSection);
        private static readonly BitVector32.Section userUnitTypeSection = BitVector32.CreateSection(255, materialUnitSection);
        private static readonly BitVector32.Section userUnitFlagSection = BitVector32.CreateSection(1, userUnitTypeSection);

        private readonly BitVector32 bits;

        /// <summary>The cost of the given packed cost type (its value 0 until read from a library node).</summary>
        public MaterialCost(Brimeto.Vce.Core.Components.Project project, bool use_sf, uint costType)
        {
            bits = new BitVector32((int)costType);
        }

        /// <summary>The cost a library material node gives: its cost and packed cost type.</summary>
        public MaterialCost(Brimeto.Vce.Core.Components.Project project, System.Xml.XmlNode materialNode)
            : this(project, true, Brimeto.Vce.Data.Construction.Takeoff.MSILibrary.GetUint(materialNode, Brimeto.Vce.Data.Construction.Takeoff.MSIConst.CostTypeAttribute))
        {
            MaterialCostValue = Brimeto.Vce.Data.Construction.Takeoff.MSILibrary.GetDbl(materialNode, Brimeto.Vce.Data.Construction.Takeoff.MSIConst.CostAttribute);
        }

        public MaterialUnit MaterialUnit => (MaterialUnit)bits[materialUnitSection];

        /// <summary>True when the material is priced in a unit the user named.</summary>
        public bool User => bits[userUnitFlagSection] == 1;

        /// <summary>The unit the cost is given per, read as the material unit's kind.</summary>
        public AreaType CostAreaType => (AreaType)bits[unitTypeSection];
        public LinearType CostLinearType => (LinearType)bits[unitTypeSection];
        public VolumeType CostVolumeType => (VolumeType)bits[unitTypeSection];

        /// <summary>Whether quantities are priced as measured (true) or rounded up to whole units (false).</summary>
        public bool Round { get; set; } = true;

        /// <summary>The cost per unit.</summary>
        public double MaterialCostValue { get; set; }

        /// <summary>The unit quantities of the material are reported in: the unit it is priced per.</summary>
        public AreaType ReportAreaType => CostAreaType;
        public LinearType ReportLinearType => CostLinearType;
        public VolumeType ReportVolumeType => CostVolumeType;

        /// <summary>Whether the user unit's factor is given the other way round (user units per priced unit).</summary>
        public bool Reciprocal { get; set; }

        /// <summary>The area unit that goes with a length unit (its square), the volume unit (its cube) set as well; square and cubic
        /// metres for a length unit with no square of its own.</summary>
        public static AreaType GetAreaVolume(LinearType linearType, ref VolumeType volumeType)
        {
            switch (linearType)
            {
                case LinearType.Foot: volumeType = VolumeType.Foot; return AreaType.Foot;
                case LinearType.USFoot: volumeType = VolumeType.USFoot; return AreaType.USFoot;
                case LinearType.Yard: volumeType = VolumeType.Yard; return AreaType.Yard;
                default: volumeType = VolumeType.Meter; return AreaType.Meter;
            }
        }
    }
}
