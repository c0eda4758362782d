using Borland.Delphi;
using Pas_DECL;

namespace DXFFileClass
{
	/// <summary>
	/// A DXF LINE from (X1, Y1, Z1) to (X2, Y2, Z2); a 2-D line holds nullreal heights.
	/// </summary>
	[TUnitName("DXFFileClass")]
	public class TDXFLineEntity : TDXFEntity
	{
		/// <summary>
		/// Z1 and Z2 hold nullreal when the line is 2-D.
		/// </summary>
		public double X1, Y1, Z1, X2, Y2, Z2;

		public TDXFLineEntity(string ALayer, int AColour, double AX1, double AY1, double AZ1, double AX2, double AY2, double AZ2) : base(ALayer, AColour)
		{
			X1 = AX1; Y1 = AY1; Z1 = AZ1;
			X2 = AX2; Y2 = AY2; Z2 = AZ2;
		}

		/// <summary>
		/// LINE goes first, then the common entity fields, then the start point as coordinate set 0
		/// and the end as set 1.
		/// </summary>
		public override void SaveToFile(ref Text F, distance_units_type OutputUnits)
		{
			Units.DXFFileClass.WriteIntAndText(ref F, 0, "LINE");
			base.SaveToFile(ref F, OutputUnits);
			Units.DXFFileClass.WriteCoordinates(ref F, 0, X1, Y1, Z1, OutputUnits);
			Units.DXFFileClass.WriteCoordinates(ref F, 1, X2, Y2, Z2, OutputUnits);
		}

		/// <summary>
		/// Overwrites the extents rather than merging them, so the caller must combine them. For
		/// example, X1 = 5 and X2 = 2 give 2 to 5.
		/// </summary>
		public override void CalculateExtents(ref double EMinX, ref double EMinY, ref double EMinZ, ref double EMaxX, ref double EMaxY, ref double EMaxZ)
		{
			EMinX = System.Math.Min(X1, X2); EMaxX = System.Math.Max(X1, X2);
			EMinY = System.Math.Min(Y1, Y2); EMaxY = System.Math.Max(Y1, Y2);
			EMinZ = System.Math.Min(Z1, Z2); EMaxZ = System.Math.Max(Z1, Z2);
		}

		public override TDXFEntityTypes EntityType() { return TDXFEntityTypes.detLine; }

		public override void ConvertTo2D()
		{
			Z1 = Pas_DECL.Units.Pas_DECL.nullreal;
			Z2 = Pas_DECL.Units.Pas_DECL.nullreal;
		}

		public override bool Is3D()
		{
			return Z1 != Pas_DECL.Units.Pas_DECL.nullreal && Z2 != Pas_DECL.Units.Pas_DECL.nullreal;
		}

		/// <summary>
		/// The start height, which is nullreal once converted to 2-D.
		/// </summary>
		public override double GetInitialHeight() { return Z1; }
	}
}
