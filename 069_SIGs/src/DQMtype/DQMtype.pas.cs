/*
 * Defines a curve entity and a text entity on top of TDQMEntityBase, each with property wrappers
 * plus Assign, SaveToStream and LoadFromStream overrides. A save writes the base record first and
 * then the entity's own fields in a fixed binary order. A load reads the base first, returns false
 * if that fails, and otherwise reads the fields in the same order, throwing EStreamError on a
 * short read. Curves refer to point entities, which are saved by index and resolved through an
 * entity manager on load. Text refers to a shared font from the DQMFont font manager and is saved
 * by font name only.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using PAS_Str.Units;
using StreamUtils.Units;
using BaseType;
using BaseType.Units;

namespace DQMtype
{
	[TUnitName("DQMtype")]
	public partial class TDQMCurveEty : TDQMEntityBase
	{
		/// <summary>
		/// Referenced, not owned: Assign copies these references, and SaveToStream writes only
		/// their EntityIndex, so both must be set before saving.
		/// </summary>
		internal TDQMPointEty firstPoint;
		internal TDQMPointEty secondPoint;
		internal double billowValue;
		internal curve_tangent_types firstTangent;
		internal curve_tangent_types secondTangent;
		internal axis_var_type homeXAxisVar;
		internal axis_var_type homeYAxisVar;
		/// <summary>
		/// Value structs written after the fixed fields by WriteCurveDefnPtToStream; their num
		/// field is still a reference to a point entity.
		/// </summary>
		public curve_defn_pt Point3Def;
		public curve_defn_pt Point4Def;

		protected internal override TDQMPointEty GetFirstPt()
		{
			TDQMPointEty result = null;
			result = firstPoint;
			return result;
		}

		protected internal override TDQMPointEty GetSecondPt()
		{
			TDQMPointEty result = null;
			result = secondPoint;
			return result;
		}

		protected internal override entity_type GetEntityType()
		{
			entity_type result = entity_type.curve_ety;
			return result;
		}

		[Browsable(false)]
		public TDQMPointEty pt1
		{
			get
			{
				TDQMPointEty result = null;
				result = firstPoint;
				return result;
			}
			set
			{
				firstPoint = value;
			}
		}
		[Browsable(false)]
		public TDQMPointEty pt2
		{
			get
			{
				TDQMPointEty result = null;
				result = secondPoint;
				return result;
			}
			set
			{
				secondPoint = value;
			}
		}
		[Browsable(false)]
		public axis_var_type HomeXaxis
		{
			get
			{
				axis_var_type result = default(axis_var_type);
				result = homeXAxisVar;
				return result;
			}
			set
			{
				homeXAxisVar = value;
			}
		}
		[Browsable(false)]
		public axis_var_type HomeYaxis
		{
			get
			{
				axis_var_type result = default(axis_var_type);
				result = homeYAxisVar;
				return result;
			}
			set
			{
				homeYAxisVar = value;
			}
		}
		[Browsable(false)]
		public curve_tangent_types pt1_tangent
		{
			get
			{
				curve_tangent_types result = default(curve_tangent_types);
				result = firstTangent;
				return result;
			}
			set
			{
				firstTangent = value;
			}
		}
		[Browsable(false)]
		public curve_tangent_types pt2_tangent
		{
			get
			{
				curve_tangent_types result = default(curve_tangent_types);
				result = secondTangent;
				return result;
			}
			set
			{
				secondTangent = value;
			}
		}
		[Browsable(false)]
		public double billow
		{
			get
			{
				double result = 0;
				result = billowValue;
				return result;
			}
			set
			{
				billowValue = value;
			}
		}

		/// <summary>
		/// Points start unset, and both definition points are marked null_coords.
		/// </summary>
		public TDQMCurveEty() : base()
		{
			firstPoint = null;
			secondPoint = null;
			Point3Def.pt_type = curve_pt_types.null_coords;
			Point4Def.pt_type = curve_pt_types.null_coords;
		}

		/// <summary>
		/// The copy is shallow: the point entities, and the num references inside Point3Def and
		/// Point4Def, end up shared with Source. Source must be a curve entity, or the check throws
		/// before anything is copied.
		/// </summary>
		public override void Assign(TDQMEntityBase Source)
		{
			TDQMCurveEty source = null;
			if (!(Source is TDQMCurveEty)) throw new InvalidOperationException("Assertion failure");
			source = Source as TDQMCurveEty;
			base.Assign(Source);
			firstPoint = source.firstPoint;
			secondPoint = source.secondPoint;
			homeXAxisVar = source.homeXAxisVar;
			homeYAxisVar = source.homeYAxisVar;
			firstTangent = source.firstTangent;
			secondTangent = source.secondTangent;
			billowValue = source.billowValue;
			Point3Def = source.Point3Def;
			Point4Def = source.Point4Def;
		}

		/// <summary>
		/// After the base record, the layout is: first and second point EntityIndex as 4-byte ints,
		/// billow as an 8-byte double, then first tangent, second tangent, home X axis and home Y
		/// axis as one byte each, then Point3Def and Point4Def. LoadFromStream reads the same
		/// order, so any change must be made in both methods. The returned flag is the base result;
		/// the curve's own fields are written regardless of it.
		/// </summary>
		public override bool SaveToStream(TStream Stream)
		{
			bool funcresult = false;
			int entityIndex = 0;
			double billowOut = 0;
			byte firstTangentOut = 0;
			byte secondTangentOut = 0;
			byte homeXAxisOut = 0;
			byte homeYAxisOut = 0;
			funcresult = base.SaveToStream(Stream);
			entityIndex = firstPoint.EntityIndex;
			Stream.Write(entityIndex, sizeof(int));
			entityIndex = secondPoint.EntityIndex;
			Stream.Write(entityIndex, sizeof(int));
			billowOut = billowValue;
			Stream.Write(billowOut, sizeof(double));
			// Each enum is narrowed to a single byte, so its values must stay within 0..255 to
			// survive a round trip.
			firstTangentOut = (byte)firstTangent;
			Stream.Write(firstTangentOut, sizeof(byte));
			secondTangentOut = (byte)secondTangent;
			Stream.Write(secondTangentOut, sizeof(byte));
			homeXAxisOut = (byte)homeXAxisVar;
			Stream.Write(homeXAxisOut, sizeof(byte));
			homeYAxisOut = (byte)homeYAxisVar;
			Stream.Write(homeYAxisOut, sizeof(byte));
			DQMtype.Units.DQMtype.WriteCurveDefnPtToStream(Stream, Point3Def);
			DQMtype.Units.DQMtype.WriteCurveDefnPtToStream(Stream, Point4Def);
			return funcresult;
		}

		/// <summary>
		/// If the base part fails, it returns false without reading further. Once the base has
		/// succeeded, a short read throws rather than returning false.
		/// </summary>
		public override bool LoadFromStream(TStream Stream, object EntityManager)
		{
			bool funcresult = false;
			int count = 0;
			double billowIn = 0;
			byte firstTangentIn = 0;
			byte secondTangentIn = 0;
			byte homeXAxisIn = 0;
			byte homeYAxisIn = 0;
			if (base.LoadFromStream(Stream, EntityManager))
			{
				// ReadPointRefFromStream turns the stored references back into point entities
				// using EntityManager.
				firstPoint = DQMtype.Units.DQMtype.ReadPointRefFromStream(Stream, EntityManager);
				secondPoint = DQMtype.Units.DQMtype.ReadPointRefFromStream(Stream, EntityManager);
				count = Stream.Read(ref billowIn, sizeof(double));
				// The message gives the missing byte count: reading 5 of billow's 8 bytes reports
				// "3 too few bytes read from stream".
				if (count < sizeof(double))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(double) - count});
				}
				billowValue = billowIn;
				count = Stream.Read(ref firstTangentIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				// The byte is cast straight back to the enum with no range check.
				firstTangent = (curve_tangent_types)firstTangentIn;
				count = Stream.Read(ref secondTangentIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				secondTangent = (curve_tangent_types)secondTangentIn;
				count = Stream.Read(ref homeXAxisIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				homeXAxisVar = (axis_var_type)homeXAxisIn;
				count = Stream.Read(ref homeYAxisIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				homeYAxisVar = (axis_var_type)homeYAxisIn;
				Point3Def = DQMtype.Units.DQMtype.ReadCurveDefnPtFromStream(Stream, EntityManager);
				Point4Def = DQMtype.Units.DQMtype.ReadCurveDefnPtFromStream(Stream, EntityManager);
				funcresult = true;
			}
			return funcresult;
		}

		public TDQMCurveEty(object AOwner) : base(AOwner)
		{
		}
	}
}

/// <summary>
/// Holds a fixed Guid in a static field; the struct itself carries no instance data.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
internal struct CurveEntityClassId
{
	internal static Guid CurveEntityGuid = new Guid("{9D2A3318-56BE-4A9F-B7CA-D34DBBB3BDAF}");
}

namespace DQMtype
{
	/// <summary>
	/// Packed with no padding between fields. num refers to a point entity, x and y hold doubles,
	/// and the curve's parameterless constructor sets pt_type to null_coords.
	/// </summary>
	[TUnitName("DQMtype")]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct curve_defn_pt
	{
		public curve_pt_types pt_type;
		public TDQMPointEty num;
		public double x;
		public double y;
	}

	[TUnitName("DQMtype")]
	public partial class TDQMTextEty : TDQMEntityBase
	{
		internal double xCoord;
		internal double yCoord;
		internal double rotationAngle;
		internal double textWidthValue;
		/// <summary>
		/// Held as float in memory but written to the stream as 8-byte doubles; LoadFromStream
		/// narrows them back and rejects values that do not fit.
		/// </summary>
		internal float dxfAlignOffsetX;
		internal float dxfAlignOffsetY;
		internal string textString;
		/// <summary>
		/// A shared font from the font manager, not owned here. Only its Name is saved, so style,
		/// size and colour are not stored.
		/// </summary>
		internal Borland.Vcl.TFont fontValue;
		internal ushort formatValue;
		internal size_rec charsizeValue;
		internal scale_type posnRefValue;
		internal axis_var_type xAxisVar;
		internal axis_var_type yAxisVar;
		internal scale_type rotRefValue;
		internal byte penValue;

		protected internal override entity_type GetEntityType()
		{
			entity_type result = entity_type.text_ety;
			return result;
		}

		[Browsable(false)]
		public scale_type posn_ref
		{
			get
			{
				scale_type result = default(scale_type);
				result = posnRefValue;
				return result;
			}
			set
			{
				posnRefValue = value;
			}
		}
		[Browsable(false)]
		public double x
		{
			get
			{
				double result = 0;
				result = xCoord;
				return result;
			}
			set
			{
				xCoord = value;
			}
		}
		[Browsable(false)]
		public double y
		{
			get
			{
				double result = 0;
				result = yCoord;
				return result;
			}
			set
			{
				yCoord = value;
			}
		}
		[Browsable(false)]
		public axis_var_type Xaxis
		{
			get
			{
				axis_var_type result = default(axis_var_type);
				result = xAxisVar;
				return result;
			}
			set
			{
				xAxisVar = value;
			}
		}
		[Browsable(false)]
		public axis_var_type Yaxis
		{
			get
			{
				axis_var_type result = default(axis_var_type);
				result = yAxisVar;
				return result;
			}
			set
			{
				yAxisVar = value;
			}
		}
		[Browsable(false)]
		public ushort format
		{
			get
			{
				ushort result = 0;
				result = formatValue;
				return result;
			}
			set
			{
				formatValue = value;
			}
		}
		[Browsable(false)]
		public scale_type rot_ref
		{
			get
			{
				scale_type result = default(scale_type);
				result = rotRefValue;
				return result;
			}
			set
			{
				rotRefValue = value;
			}
		}
		[Browsable(false)]
		public double rotation
		{
			get
			{
				double result = 0;
				result = rotationAngle;
				return result;
			}
			set
			{
				rotationAngle = value;
			}
		}
		[Browsable(false)]
		public Borland.Vcl.TFont font
		{
			get
			{
				Borland.Vcl.TFont result = null;
				result = fontValue;
				return result;
			}
			set
			{
				fontValue = value;
			}
		}
		[Browsable(false)]
		public byte pen
		{
			get
			{
				byte result = 0;
				result = penValue;
				return result;
			}
			set
			{
				penValue = value;
			}
		}
		[Browsable(false)]
		public size_rec charsize
		{
			get
			{
				size_rec result = default(size_rec);
				result = charsizeValue;
				return result;
			}
			set
			{
				charsizeValue = value;
			}
		}
		[Browsable(false)]
		public double txt_width
		{
			get
			{
				double result = 0;
				result = textWidthValue;
				return result;
			}
			set
			{
				textWidthValue = value;
			}
		}
		[Browsable(false)]
		public float dxf_align_offset_x
		{
			get
			{
				float result = 0;
				result = dxfAlignOffsetX;
				return result;
			}
			set
			{
				dxfAlignOffsetX = value;
			}
		}
		[Browsable(false)]
		public float dxf_align_offset_y
		{
			get
			{
				float result = 0;
				result = dxfAlignOffsetY;
				return result;
			}
			set
			{
				dxfAlignOffsetY = value;
			}
		}
		[Browsable(false)]
		public string text_string
		{
			get
			{
				string result = "";
				result = textString;
				return result;
			}
			set
			{
				textString = value;
			}
		}

		public TDQMTextEty() : base()
		{
		}

		/// <summary>
		/// The copy is shallow like the curve's: fontValue stays the same shared TFont. Source must
		/// be a text entity, or the check throws.
		/// </summary>
		public override void Assign(TDQMEntityBase Source)
		{
			TDQMTextEty source = null;
			if (!(Source is TDQMTextEty)) throw new InvalidOperationException("Assertion failure");
			source = Source as TDQMTextEty;
			base.Assign(Source);
			posnRefValue = source.posnRefValue;
			xCoord = source.xCoord;
			yCoord = source.yCoord;
			xAxisVar = source.xAxisVar;
			yAxisVar = source.yAxisVar;
			formatValue = source.formatValue;
			rotRefValue = source.rotRefValue;
			rotationAngle = source.rotationAngle;
			fontValue = source.fontValue;
			penValue = source.penValue;
			charsizeValue = source.charsizeValue;
			textWidthValue = source.textWidthValue;
			dxfAlignOffsetX = source.dxfAlignOffsetX;
			dxfAlignOffsetY = source.dxfAlignOffsetY;
			textString = source.textString;
		}

		/// <summary>
		/// After the base record, the layout is: x, y, rotation and text width as doubles, the two
		/// DXF offsets widened to doubles, then the text and the font name as wide strings. Next
		/// come format as a 2-byte ushort, charsize via WriteSizeRecToStream, and finally position
		/// reference, rotation reference, X axis, Y axis and pen as single bytes. fontValue must be
		/// non-null, because its Name is written.
		/// </summary>
		public override bool SaveToStream(TStream Stream)
		{
			bool funcresult = false;
			double xOut = 0;
			double yOut = 0;
			double rotationOut = 0;
			double widthOut = 0;
			double offsetXOut = 0;
			double offsetYOut = 0;
			ushort formatOut = 0;
			byte posnRefOut = 0;
			byte rotRefOut = 0;
			byte xAxisOut = 0;
			byte yAxisOut = 0;
			byte penOut = 0;
			funcresult = base.SaveToStream(Stream);
			xOut = xCoord;
			Stream.Write(xOut, sizeof(double));
			yOut = yCoord;
			Stream.Write(yOut, sizeof(double));
			rotationOut = rotationAngle;
			Stream.Write(rotationOut, sizeof(double));
			widthOut = textWidthValue;
			Stream.Write(widthOut, sizeof(double));
			// Widening float to double is exact, so the offsets are saved without loss.
			offsetXOut = dxfAlignOffsetX;
			Stream.Write(offsetXOut, sizeof(double));
			offsetYOut = dxfAlignOffsetY;
			Stream.Write(offsetYOut, sizeof(double));
			StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream, textString);
			StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream, fontValue.Name);
			formatOut = formatValue;
			Stream.Write(formatOut, sizeof(ushort));
			DQMtype.Units.DQMtype.WriteSizeRecToStream(Stream, charsizeValue);
			posnRefOut = (byte)posnRefValue;
			Stream.Write(posnRefOut, sizeof(byte));
			rotRefOut = (byte)rotRefValue;
			Stream.Write(rotRefOut, sizeof(byte));
			xAxisOut = (byte)xAxisVar;
			Stream.Write(xAxisOut, sizeof(byte));
			yAxisOut = (byte)yAxisVar;
			Stream.Write(yAxisOut, sizeof(byte));
			penOut = penValue;
			Stream.Write(penOut, sizeof(byte));
			return funcresult;
		}

		/// <summary>
		/// Mirrors SaveToStream field for field. It returns false only when the base part fails and
		/// throws on any later short read.
		/// </summary>
		public override bool LoadFromStream(TStream Stream, object EntityManager)
		{
			bool funcresult = false;
			int count = 0;
			double xIn = 0;
			double yIn = 0;
			double rotationIn = 0;
			double widthIn = 0;
			double offsetXIn = 0;
			double offsetYIn = 0;
			float offsetX = 0;
			float offsetY = 0;
			ushort formatIn = 0;
			byte posnRefIn = 0;
			byte rotRefIn = 0;
			byte xAxisIn = 0;
			byte yAxisIn = 0;
			byte penIn = 0;
			if (base.LoadFromStream(Stream, EntityManager))
			{
				count = Stream.Read(ref xIn, sizeof(double));
				if (count < sizeof(double))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(double) - count});
				}
				xCoord = xIn;
				count = Stream.Read(ref yIn, sizeof(double));
				if (count < sizeof(double))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(double) - count});
				}
				yCoord = yIn;
				count = Stream.Read(ref rotationIn, sizeof(double));
				if (count < sizeof(double))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(double) - count});
				}
				rotationAngle = rotationIn;
				count = Stream.Read(ref widthIn, sizeof(double));
				if (count < sizeof(double))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(double) - count});
				}
				textWidthValue = widthIn;
				count = Stream.Read(ref offsetXIn, sizeof(double));
				if (count < sizeof(double))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(double) - count});
				}
				// Narrowing back to float: a stored double beyond float range, such as 1e40,
				// becomes infinity and raises OverflowException, as does a stored NaN.
				offsetX = (float)offsetXIn;
				if (float.IsInfinity(offsetX) || float.IsNaN(offsetX))
				{
					throw new OverflowException();
				}
				dxfAlignOffsetX = offsetX;
				count = Stream.Read(ref offsetYIn, sizeof(double));
				if (count < sizeof(double))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(double) - count});
				}
				offsetY = (float)offsetYIn;
				if (float.IsInfinity(offsetY) || float.IsNaN(offsetY))
				{
					throw new OverflowException();
				}
				dxfAlignOffsetY = offsetY;
				textString = StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream);
				// The font is rebuilt from its name alone through the shared FontManager with no
				// styles. The name may therefore be mapped, or replaced by the default name, and
				// the result is a cached instance that other entities may also hold.
				fontValue = DQMFont.Units.DQMFont.FontManager.RequestFont(StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream), default(Borland.Vcl.TFontStyles));
				count = Stream.Read(ref formatIn, sizeof(ushort));
				if (count < sizeof(ushort))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(ushort) - count});
				}
				formatValue = formatIn;
				charsizeValue = DQMtype.Units.DQMtype.ReadSizeRecFromStream(Stream);
				count = Stream.Read(ref posnRefIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				// The reference, axis and pen bytes are cast back without range checks.
				posnRefValue = (scale_type)posnRefIn;
				count = Stream.Read(ref rotRefIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				rotRefValue = (scale_type)rotRefIn;
				count = Stream.Read(ref xAxisIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				xAxisVar = (axis_var_type)xAxisIn;
				count = Stream.Read(ref yAxisIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				yAxisVar = (axis_var_type)yAxisIn;
				count = Stream.Read(ref penIn, sizeof(byte));
				if (count < sizeof(byte))
				{
					throw EStreamError.CreateFmt(@"%d too few bytes read from stream", new object[]{ sizeof(byte) - count});
				}
				penValue = penIn;
				funcresult = true;
			}
			return funcresult;
		}

		/// <summary>
		/// Splits textString into lines through the string list's Text property, replacing what
		/// Lines held.
		/// </summary>
		public void GetTextLines(TStringList Lines)
		{
			Lines.Text = textString;
		}

		/// <summary>
		/// The reverse of GetTextLines: joins Lines back into one string through Text.
		/// </summary>
		public void SetTextLines(TStringList Lines)
		{
			textString = Lines.Text;
		}

		public TDQMTextEty(object AOwner) : base(AOwner)
		{
		}
	}
}

/// <summary>
/// Holds a fixed Guid in a static field; like the curve's struct, it carries no instance data.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
internal struct TextEntityClassId
{
	internal static Guid TextEntityGuid = new Guid("{4AAE6456-3607-488C-B6F3-E4E5F72CCE8D}");
}
