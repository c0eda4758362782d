/*
 * Models one straight linework segment between two 3D points, with optional left and right cross
 * slopes at each end. It is written out and read back in several ways: as an indented text dump,
 * as a binary stream with optional parts, and as a plain XYZ stream. It also answers geometry
 * queries such as plan extent and length, and can be reversed in place. The stored value nullreal
 * marks an elevation or cross slope that has no value.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace NFFLinework
{
	[TUnitName("NFFLinework")]
	public class TNFFLineworkLineEntity : TNFFGuidableLineworkEntity
	{
		/// <summary>
		/// X1/Y1/Z1 hold the first endpoint and X2/Y2/Z2 the second; Z may be nullreal when the
		/// line carries no height.
		/// </summary>
		public double X1;

		public double Y1;

		public double Z1;

		public double X2;

		public double Y2;

		public double Z2;

		/// <summary>
		/// The four cross slopes are set to nullreal by InitObject and by LoadFromNFFStream when
		/// the stream holds no slope data.
		/// </summary>
		public double StartLeftCrossSlope;

		public double StartRightCrossSlope;

		public double EndLeftCrossSlope;

		public double EndRightCrossSlope;

		/// <summary>
		/// Sets only the colour and the coordinates; the cross slopes are not touched here.
		/// </summary>
		public TNFFLineworkLineEntity(int AColour, double AX1, double AY1, double AZ1, double AX2, double AY2, double AZ2)
			: base(AColour)
		{
			this.X1 = AX1;
			this.Y1 = AY1;
			this.Z1 = AZ1;
			this.X2 = AX2;
			this.Y2 = AY2;
			this.Z2 = AZ2;
		}

		public TNFFLineworkLineEntity()
		{
		}

		public TNFFLineworkLineEntity(int AColour)
			: base(AColour)
		{
		}

		/// <summary>
		/// Copies the base state first, then every field of this class. The cast throws if Entity
		/// is some other entity type.
		/// </summary>
		public override void Assign(TNFFLineworkEntity Entity)
		{
			base.Assign(Entity);
			TNFFLineworkLineEntity TNFFLineworkLineEntity = (TNFFLineworkLineEntity)Entity;
			this.X1 = TNFFLineworkLineEntity.X1;
			this.Y1 = TNFFLineworkLineEntity.Y1;
			this.Z1 = TNFFLineworkLineEntity.Z1;
			this.X2 = TNFFLineworkLineEntity.X2;
			this.Y2 = TNFFLineworkLineEntity.Y2;
			this.Z2 = TNFFLineworkLineEntity.Z2;
			this.StartLeftCrossSlope = TNFFLineworkLineEntity.StartLeftCrossSlope;
			this.StartRightCrossSlope = TNFFLineworkLineEntity.StartRightCrossSlope;
			this.EndLeftCrossSlope = TNFFLineworkLineEntity.EndLeftCrossSlope;
			this.EndRightCrossSlope = TNFFLineworkLineEntity.EndRightCrossSlope;
		}

		/// <summary>
		/// Tags the object as a line element and marks all four cross slopes as having no value.
		/// </summary>
		public override void InitObject()
		{
			base.InitObject();
			this._type = NFFTypes.TNFFLineWorkElementType.kNFFLineWorkLineElement;
			this.StartLeftCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
			this.StartRightCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
			this.EndLeftCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
			this.EndRightCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
		}

		public override void DumpToText(NFFTypes.TTextDumpStream Stream, [In] double OriginX, [In] double OriginY)
		{
			if (!this.Is3D)
			{
				bool is3D = this.Is3D;
				this.Is3D = is3D;
			}
			if (!this.IsCrossSloped)
			{
				bool isCrossSloped = this.IsCrossSloped;
				this.IsCrossSloped = isCrossSloped;
			}
			// Writes the class name as a header line, then the entity's fields one level deeper.
			NFFTypes.TTextDumpStream obj = Stream;
			string sysUtilsFormat = "%s";
			object[] array = new object[1];
			int num = 0;
			TNFFLineworkLineEntity.ClassReference obj2 = ((object)this) as TNFFLineworkLineEntity.ClassReference;
			array[num] = TNFFLineworkEntity.ClassName(obj2);
			obj.WriteLine(Borland.Vcl.Units.SysUtils.Format(sysUtilsFormat, array), false);
			Stream.Indent();
			try
			{
				// The fields go out in the same order as the binary save: colour, first point,
				// then the second point. Each point may be followed by its elevation and its cross
				// slope pair.
				Stream.WriteColour(this.Colour);
				Stream.WriteCoord(this.X1, this.Y1, OriginX, OriginY, "", false);
				if (this.Is3D)
				{
					Stream.WriteElevation(this.Z1);
				}
				if (this.IsCrossSloped)
				{
					Stream.WriteCrossSlopeInformation(this.StartLeftCrossSlope, this.StartRightCrossSlope);
				}
				Stream.WriteCoord(this.X2, this.Y2, OriginX, OriginY, "", false);
				if (this.Is3D)
				{
					Stream.WriteElevation(this.Z2);
				}
				if (this.IsCrossSloped)
				{
					Stream.WriteCrossSlopeInformation(this.EndLeftCrossSlope, this.EndRightCrossSlope);
				}
			}
			finally
			{
				// Runs in finally, so the indent level is restored even if a write throws.
				Stream.Unindent();
			}
		}

		public override void SaveToNFFStream(TStream Stream, [In] double OriginX, [In] double OriginY, NFFTypes.TNFFFileVersion FileVersion)
		{
			if (!this.Is3D)
			{
				bool is3D = this.Is3D;
				this.Is3D = is3D;
			}
			if (!this.IsCrossSloped)
			{
				bool isCrossSloped = this.IsCrossSloped;
				this.IsCrossSloped = isCrossSloped;
			}
			// Layout: type and flags, an optional 2-byte guidance ID, one fixed byte, colour,
			// flags byte, then each endpoint with its optional elevation and slopes.
			// LoadFromNFFStream must read the same layout back.
			this.WriteEntityTypeAndFlagsToNFFStream(Stream, FileVersion);
			if (this.GuidanceID != -1)
			{
				// The guidance ID is narrowed to 16 bits, so only values 0 to 65535 round-trip.
				ushort num = (ushort)this.GuidanceID;
				Stream.Write(num, 2);
			}
			Stream.Write((byte)1, 1);
			NFFUtils.Units.NFFUtils.WriteColourToStream(Stream, this.Colour);
			byte Flags = this.Flags;
			Stream.Write(Flags, 1);
			NFFUtils.Units.NFFUtils.WriteCoordToStream(Stream, this.X1, this.Y1, OriginX, OriginY);
			if (this.Is3D)
			{
				NFFUtils.Units.NFFUtils.WriteElevationToStream(Stream, this.Z1);
			}
			if (this.IsCrossSloped)
			{
				NFFUtils.Units.NFFUtils.WriteCrossSlopeInformationToStream(Stream, this.StartLeftCrossSlope, this.StartRightCrossSlope);
			}
			NFFUtils.Units.NFFUtils.WriteCoordToStream(Stream, this.X2, this.Y2, OriginX, OriginY);
			if (this.Is3D)
			{
				NFFUtils.Units.NFFUtils.WriteElevationToStream(Stream, this.Z2);
			}
			if (this.IsCrossSloped)
			{
				NFFUtils.Units.NFFUtils.WriteCrossSlopeInformationToStream(Stream, this.EndLeftCrossSlope, this.EndRightCrossSlope);
			}
		}

		public override void LoadFromNFFStream(TStream Stream, [In] double OriginX, [In] double OriginY, bool HasGuidanceID, NFFTypes.TNFFFileVersion FileVersion)
		{
			if (HasGuidanceID)
			{
				ushort num = 0;
				// Reading only part of the data is an error: if 1 of the 2 bytes arrives, the
				// message reports 1 too few.
				int num2 = Stream.Read(ref num, 2);
				if (num2 < 2)
				{
					string sysUtilsFormat = "%d too few bytes read from stream";
					object[] array = new object[1];
					array[0] = 2 - num2;
					throw EStreamError.CreateFmt(sysUtilsFormat, array);
				}
				this.GuidanceID = num;
			}
			byte b = 0;
			// This byte is read only to move past it; its value is not stored.
			int num7 = Stream.Read(ref b, 1);
			if (num7 < 1)
			{
				string sysUtilsFormat2 = "%d too few bytes read from stream";
				object[] array2 = new object[1];
				array2[0] = 1 - num7;
				throw EStreamError.CreateFmt(sysUtilsFormat2, array2);
			}
			this.Colour = NFFUtils.Units.NFFUtils.ReadColourFromStream(Stream);
			byte flags = 0;
			int num12 = Stream.Read(ref flags, 1);
			if (num12 < 1)
			{
				string sysUtilsFormat3 = "%d too few bytes read from stream";
				object[] array3 = new object[1];
				array3[0] = 1 - num12;
				throw EStreamError.CreateFmt(sysUtilsFormat3, array3);
			}
			this.Flags = flags;
			NFFUtils.Units.NFFUtils.ReadCoordFromStream(Stream, ref this.X1, ref this.Y1, OriginX, OriginY);
			// The load tests bit 1 of the stored flags byte, not Is3D. If the bit is clear, no
			// elevation bytes are read and Z is set to nullreal.
			if (((int)this.Flags & 1) != 0)
			{
				this.Z1 = NFFUtils.Units.NFFUtils.ReadFixedPoint32FromStream(Stream);
			}
			else
			{
				this.Z1 = Pas_DECL.Units.Pas_DECL.nullreal;
			}
			// Bit 8 of the flags controls whether a cross slope pair follows each coordinate.
			if (((int)this.Flags & 8) != 0)
			{
				NFFUtils.Units.NFFUtils.ReadCrossSlopeInformationFromStream(Stream, ref this.StartLeftCrossSlope, ref this.StartRightCrossSlope);
			}
			else
			{
				this.StartLeftCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
				this.StartRightCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
			}
			NFFUtils.Units.NFFUtils.ReadCoordFromStream(Stream, ref this.X2, ref this.Y2, OriginX, OriginY);
			if (((int)this.Flags & 1) != 0)
			{
				this.Z2 = NFFUtils.Units.NFFUtils.ReadFixedPoint32FromStream(Stream);
			}
			else
			{
				this.Z2 = Pas_DECL.Units.Pas_DECL.nullreal;
			}
			if (((int)this.Flags & 8) != 0)
			{
				NFFUtils.Units.NFFUtils.ReadCrossSlopeInformationFromStream(Stream, ref this.EndLeftCrossSlope, ref this.EndRightCrossSlope);
				return;
			}
			this.EndLeftCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
			this.EndRightCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
		}

		public override void SaveToStream(TStream Stream)
		{
			// Writes the base data first, then two XYZ triples. LoadFromStream reads them back in
			// the same order.
			base.SaveToStream(Stream);
			StreamUtils.Units.StreamUtils.WriteXYZToStream(Stream, this.X1, this.Y1, this.Z1);
			StreamUtils.Units.StreamUtils.WriteXYZToStream(Stream, this.X2, this.Y2, this.Z2);
		}

		public override void LoadFromStream(TStream Stream)
		{
			base.LoadFromStream(Stream);
			StreamUtils.Units.StreamUtils.ReadXYZFromStream(Stream, ref this.X1, ref this.Y1, ref this.Z1);
			StreamUtils.Units.StreamUtils.ReadXYZFromStream(Stream, ref this.X2, ref this.Y2, ref this.Z2);
		}

		public override TNFFBoundingBox BoundingBox()
		{
			// Covers the plan view only, so Z is ignored. For example, (5,1) to (2,4) gives a box
			// from (2,1) to (5,4).
			return NFFLinework.Units.NFFLinework.NFFBoundingBox(Math.Min(this.X1, this.X2), Math.Min(this.Y1, this.Y2), Math.Max(this.X1, this.X2), Math.Max(this.Y1, this.Y2));
		}

		public override bool HasValidHeight()
		{
			// Heights count as valid when null heights are allowed, or when both endpoints have a
			// real Z.
			return this.ControlFlag_NullHeightAllowed || (this.Z1 != Pas_DECL.Units.Pas_DECL.nullreal && this.Z2 != Pas_DECL.Units.Pas_DECL.nullreal);
		}

		public override TriCalcs.TXYZ GetStartPoint()
		{
			return TriCalcs.Units.TriCalcs.XYZ(this.X2, this.Y2, this.Z2);
		}

		public override TriCalcs.TXYZ GetEndPoint()
		{
			return TriCalcs.Units.TriCalcs.XYZ(this.X1, this.Y1, this.Z1);
		}

		public override void SetStartPoint([In] TriCalcs.TXYZ Value)
		{
			this.X1 = Value.X;
			this.Y1 = Value.Y;
			this.Z1 = Value.Z;
		}

		public override void SetEndPoint([In] TriCalcs.TXYZ Value)
		{
			this.X2 = Value.X;
			this.Y2 = Value.Y;
			this.Z2 = Value.Z;
		}

		public override double GetStartCrossSlope()
		{
			return this.StartLeftCrossSlope;
		}

		public override double GetEndCrossSlope()
		{
			return this.EndLeftCrossSlope;
		}

		/// <summary>
		/// Makes the slope symmetric: setting 0.02 stores 0.02 on the left and -0.02 on the right.
		/// The getters return only the left value.
		/// </summary>
		public override void SetStartCrossSlope(double Value)
		{
			this.StartLeftCrossSlope = Value;
			this.StartRightCrossSlope = -Value;
		}

		public override void SetEndCrossSlope(double Value)
		{
			this.EndLeftCrossSlope = Value;
			this.EndRightCrossSlope = -Value;
		}

		/// <summary>
		/// Swaps the two endpoints. Each new start slope is taken from the old end slope on the
		/// opposite side. For example, start (L 0.02, R -0.03) with end (L 0.04, R -0.05) becomes
		/// start (L -0.05, R 0.04) with end (L -0.03, R 0.02).
		/// </summary>
		public override void Reverse()
		{
			double x = this.X1;
			double y = this.Y1;
			double z = this.Z1;
			this.X1 = this.X2;
			this.Y1 = this.Y2;
			this.Z1 = this.Z2;
			this.X2 = x;
			this.Y2 = y;
			this.Z2 = z;
			double startLeftCrossSlope = this.StartLeftCrossSlope;
			double startRightCrossSlope = this.StartRightCrossSlope;
			this.StartLeftCrossSlope = this.EndRightCrossSlope;
			this.StartRightCrossSlope = this.EndLeftCrossSlope;
			this.EndRightCrossSlope = startLeftCrossSlope;
			this.EndLeftCrossSlope = startRightCrossSlope;
		}

		public override double ElementLength()
		{
			// Plan length only: from (0,0) to (3,4) it gives 5, whatever the Z values are.
			return Borland.Vcl.Units.Math.Hypot(this.X1 - this.X2, this.Y1 - this.Y2);
		}

		public double LineLength()
		{
			TriCalcs.TXYZ startPoint = this.GetStartPoint();
			TriCalcs.TXYZ endPoint = this.GetEndPoint();
			// Falls back to plan length when either end has no elevation, so nullreal never enters
			// the 3D distance.
			if (startPoint.Z == Pas_DECL.Units.Pas_DECL.nullreal || endPoint.Z == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				return TriCalcs.Units.TriCalcs.Get2DLength(startPoint, endPoint);
			}
			return TriCalcs.Units.TriCalcs.Get3DLength(startPoint, endPoint);
		}
	}
}
