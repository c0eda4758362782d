using System;
using Borland.Delphi;
using Pas_DECL;

namespace DXFFileClass
{
	/// <summary>
	/// A DXF ARC about (CX, CY) from its start point to its end point, turning clockwise or not;
	/// with a single edge point it is a full CIRCLE. Is3DArc marks a 3-D arc, one that carries heights.
	/// </summary>
	[TUnitName("DXFFileClass")]
	public class TDXFArcEntity : TDXFEntity
	{
		public double X1, Y1, Z1, X2, Y2, Z2, CX, CY, CZ;

		public bool Clockwise;

		internal bool Is3DArc;

		public bool SingleArcEdgePoint;

		public TDXFArcEntity(string ALayer, int AColour, double AX1, double AY1, double AZ1, double AX2, double AY2, double AZ2, double ACX, double ACY, double ACZ, bool AClockwise, bool AIs3D, bool ASingleArcEdgePoint) : base(ALayer, AColour)
		{
			X1 = AX1; Y1 = AY1; Z1 = AZ1;
			X2 = AX2; Y2 = AY2; Z2 = AZ2;
			CX = ACX; CY = ACY; CZ = ACZ;
			Clockwise = AClockwise;
			Is3DArc = AIs3D;
			SingleArcEdgePoint = ASingleArcEdgePoint;
		}

		/// <summary>Angles are counter-clockwise from east, in radians; the radius is the start point's distance.</summary>
		public void GetStartEndAnglesRadius(ref double StartAngle, ref double EndAngle, ref double Radius)
		{
			Radius = Math.Sqrt((X1 - CX) * (X1 - CX) + (Y1 - CY) * (Y1 - CY));
			StartAngle = Math.Atan2(Y1 - CY, X1 - CX);
			EndAngle = SingleArcEdgePoint ? StartAngle : Math.Atan2(Y2 - CY, X2 - CX);
		}

		/// <summary>A DXF arc always turns counter-clockwise, so a clockwise one is written from its end to its start.</summary>
		public override void SaveToFile(ref Text F, distance_units_type OutputUnits)
		{
			double start = 0, end = 0, radius = 0;
			GetStartEndAnglesRadius(ref start, ref end, ref radius);
			Units.DXFFileClass.WriteIntAndText(ref F, 0, SingleArcEdgePoint ? "CIRCLE" : "ARC");
			base.SaveToFile(ref F, OutputUnits);
			Units.DXFFileClass.WriteCoordinates(ref F, 0, CX, CY, Is3DArc ? CZ : Pas_DECL.Units.Pas_DECL.nullreal, OutputUnits);
			Units.DXFFileClass.WriteIntAndText(ref F, 40, Locale.Units.Locale.NoLocaleFloatToStrF(Units.DXFFileClass.ConvertToMetres(radius, OutputUnits), 6));
			if (!SingleArcEdgePoint)
			{
				if (Clockwise) { double t = start; start = end; end = t; }
				Units.DXFFileClass.WriteFloatLine(ref F, 50, start * 180 / Math.PI);
				Units.DXFFileClass.WriteFloatLine(ref F, 51, end * 180 / Math.PI);
			}
		}

		/// <summary>The box of the arc's end points and of each compass point its sweep passes.</summary>
		public override void CalculateExtents(ref double EMinX, ref double EMinY, ref double EMinZ, ref double EMaxX, ref double EMaxY, ref double EMaxZ)
		{
			double start = 0, end = 0, radius = 0;
			GetStartEndAnglesRadius(ref start, ref end, ref radius);
			EMinX = Math.Min(X1, X2); EMaxX = Math.Max(X1, X2);
			EMinY = Math.Min(Y1, Y2); EMaxY = Math.Max(Y1, Y2);
			if (Clockwise) { double t = start; start = end; end = t; }
			double sweep = SingleArcEdgePoint ? 2 * Math.PI : end - start;
			while (sweep < 0) sweep += 2 * Math.PI;
			for (int q = 0; q < 4; q++)
			{
				double a = q * Math.PI / 2 - start;
				while (a < 0) a += 2 * Math.PI;
				if (a > sweep) continue;
				double x = CX + radius * Math.Cos(q * Math.PI / 2), y = CY + radius * Math.Sin(q * Math.PI / 2);
				EMinX = Math.Min(EMinX, x); EMaxX = Math.Max(EMaxX, x);
				EMinY = Math.Min(EMinY, y); EMaxY = Math.Max(EMaxY, y);
			}
			EMinZ = Math.Min(Z1, Z2); EMaxZ = Math.Max(Z1, Z2);
		}

		public override TDXFEntityTypes EntityType() { return TDXFEntityTypes.detArc; }

		public override void ConvertTo2D()
		{
			Is3DArc = false;
			Z1 = Z2 = CZ = Pas_DECL.Units.Pas_DECL.nullreal;
		}

		public override bool Is3D() { return Is3DArc; }

		public override double GetInitialHeight() { return Z1; }
	}
}
