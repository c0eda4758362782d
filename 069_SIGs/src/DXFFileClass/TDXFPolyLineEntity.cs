using Borland.Delphi;
using Pas_DECL;

namespace DXFFileClass
{
	/// <summary>
	/// A DXF POLYLINE made of joined lines (and 2-D arcs): its members are all 2-D or all 3-D;
	/// Closed joins the last point back to the first.
	/// </summary>
	[TUnitName("DXFFileClass")]
	public class TDXFPolyLineEntity : TDXFEntity
	{
		/// <summary>
		/// Members must be TDXFLineEntity or TDXFArcEntity. The casts in SaveToFile throw for any
		/// other type.
		/// </summary>
		public TDXFPolyLineEntityList Entities;

		public bool Closed;

		public TDXFPolyLineEntity(string ALayer, int AColour) : base(ALayer, AColour)
		{
			Entities = new TDXFPolyLineEntityList(this);
		}

		/// <summary>A polyline of no members counts as 2-D.</summary>
		public override bool Is3D()
		{
			// Only the first member is checked, which relies on all members sharing one dimension.
			return Entities.Count() > 0 && Entities[0].Is3D();
		}

		/// <summary>POLYLINE, a VERTEX at each member's start and at the last member's end, SEQEND.</summary>
		public override void SaveToFile(ref Text F, distance_units_type OutputUnits)
		{
			// Taken once, so the header flag and every vertex agree.
			bool is3D = Is3D();
			Units.DXFFileClass.WriteIntAndText(ref F, 0, "POLYLINE");
			base.SaveToFile(ref F, OutputUnits);
			// Group 66 set to 1 announces that VERTEX records follow.
			Units.DXFFileClass.WriteIntAndText(ref F, 66, Units.DXFFileClass.FormatIntPadded(1));
			// Bit 1 marks a closed polyline and bit 8 a 3-D one, so a closed 3-D polyline writes
			// 9.
			Units.DXFFileClass.WriteIntAndText(ref F, 70, Units.DXFFileClass.FormatIntPadded((Closed ? 1 : 0) | (is3D ? 8 : 0)));
			int count = Entities.Count();
			// Each member contributes only its start point. The end of member i is taken to be the
			// start of member i + 1.
			for (int i = 0; i < count; i++)
			{
				TDXFEntity member = Entities[i];
				double x, y, z;
				if (member is TDXFLineEntity) { TDXFLineEntity l = (TDXFLineEntity)member; x = l.X1; y = l.Y1; z = l.Z1; }
				else { TDXFArcEntity a = (TDXFArcEntity)member; x = a.X1; y = a.Y1; z = a.Z1; }
				WriteVertex(ref F, x, y, z, is3D, OutputUnits);
			}
			// An open polyline needs the last member's end point as well, while a closed one is
			// joined back to the first vertex. Three members give 4 vertices when open and 3 when
			// closed.
			if (count > 0 && !Closed)
			{
				TDXFEntity last = Entities[count - 1];
				if (last is TDXFLineEntity) { TDXFLineEntity l = (TDXFLineEntity)last; WriteVertex(ref F, l.X2, l.Y2, l.Z2, is3D, OutputUnits); }
				else { TDXFArcEntity a = (TDXFArcEntity)last; WriteVertex(ref F, a.X2, a.Y2, a.Z2, is3D, OutputUnits); }
			}
			Units.DXFFileClass.WriteIntAndText(ref F, 0, "SEQEND");
			// SEQEND repeats the layer of the polyline.
			Units.DXFFileClass.WriteIntAndText(ref F, 8, Units.DXFFileClass.SanitizeIdentifier(Layer));
		}

		private void WriteVertex(ref Text F, double x, double y, double z, bool is3D, distance_units_type OutputUnits)
		{
			Units.DXFFileClass.WriteIntAndText(ref F, 0, "VERTEX");
			Units.DXFFileClass.WriteIntAndText(ref F, 8, Units.DXFFileClass.SanitizeIdentifier(Layer));
			// A 2-D polyline writes nullreal heights even when a member holds a Z.
			Units.DXFFileClass.WriteCoordinates(ref F, 0, x, y, is3D ? z : Pas_DECL.Units.Pas_DECL.nullreal, OutputUnits);
			// Flag 32 is written on 3-D vertices only.
			if (is3D) Units.DXFFileClass.WriteIntAndText(ref F, 70, Units.DXFFileClass.FormatIntPadded(32));
		}

		public override void CalculateExtents(ref double EMinX, ref double EMinY, ref double EMinZ, ref double EMaxX, ref double EMaxY, ref double EMaxZ)
		{
			int count = Entities.Count();
			for (int i = 0; i < count; i++)
			{
				// Zero only to satisfy definite assignment for ref. The callee overwrites these
				// values.
				double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
				Entities[i].CalculateExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
				// The first member seeds the extents. With no members the caller's values are left
				// untouched.
				if (i == 0) { EMinX = minX; EMinY = minY; EMinZ = minZ; EMaxX = maxX; EMaxY = maxY; EMaxZ = maxZ; continue; }
				EMinX = System.Math.Min(EMinX, minX); EMinY = System.Math.Min(EMinY, minY); EMinZ = System.Math.Min(EMinZ, minZ);
				EMaxX = System.Math.Max(EMaxX, maxX); EMaxY = System.Math.Max(EMaxY, maxY); EMaxZ = System.Math.Max(EMaxZ, maxZ);
			}
		}

		public override TDXFEntityTypes EntityType() { return TDXFEntityTypes.detPolyLine; }

		public override void ConvertTo2D()
		{
			int count = Entities.Count();
			for (int i = 0; i < count; i++) Entities[i].ConvertTo2D();
		}

		public override double GetInitialHeight()
		{
			// An empty polyline reports nullreal, the same as a 2-D start.
			return Entities.Count() > 0 ? Entities[0].GetInitialHeight() : Pas_DECL.Units.Pas_DECL.nullreal;
		}
	}
}
