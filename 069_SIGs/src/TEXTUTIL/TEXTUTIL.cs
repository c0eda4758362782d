/*
 * Packs and unpacks a 16-bit text format word and a 4-bit text position as bit fields. Each
 * construct or combine method is the inverse of its unpack or split partner for in-range field
 * values.
 */
namespace TEXTUTIL
{
	namespace Units
	{
		public sealed class TEXTUTIL
		{
			static TEXTUTIL() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEXTUTIL).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle); InitTextUtil(); }
			
			
			#region Method unpack_text_format
			/// <summary>
			/// Bit layout of format: bits 0-3 hold the position, 4-5 the justification, 6 the wrap
			/// and 7-8 the greek setting. Example: 0x1A5 gives posn 5, Justification 2, wrap 0 and
			/// greek 3.
			/// </summary>
			public static void unpack_text_format(ushort format, ref PlotType.text_format_rec text_format)
			{
				text_format.posn = (PlotType.text_position_type) (byte)(format & 0xf);
				text_format.Justification = (PlotType.text_just_type)(byte)((format & 0x30) >> 4);
				text_format.wrap = (PlotType.text_wrap_type) (byte)((format & 0x40) >> 6);
				text_format.greek = (PlotType.text_greek_type) (byte)((format & 0x180) >> 7);
			}
			#endregion
			
			#region Method construct_text_format
			/// <summary>
			/// Each field must fit its slot (posn &lt; 16, Justification &lt; 4, wrap &lt; 2, greek
			/// &lt; 4), or its extra bits overlap the next field's bits in the result.
			/// </summary>
			public static ushort construct_text_format(PlotType.text_format_rec text_format)
			{
				ushort result = default(ushort);
				result = (ushort)((byte)text_format.posn | ((byte)text_format.Justification << 4) | ((byte)text_format.wrap << 6) | ((byte)text_format.greek << 7));
				return result;
			}
			#endregion
			
			#region Method split_text_position
			/// <summary>
			/// The low two bits of posn are the x part and the next two are the y part; for
			/// example, posn 9 gives x 1 and y 2.
			/// </summary>
			public static void split_text_position(PlotType.text_position_type posn, ref PlotType.text_x_posn_type x_posn, ref PlotType.text_y_posn_type y_posn)
			{
				x_posn = (PlotType.text_x_posn_type) (byte)((byte)posn & 0x3);
				y_posn = (PlotType.text_y_posn_type) (byte)(((byte)posn & 0xC) >> 2);
			}
			#endregion
			
			#region Method combine_text_position
			/// <summary>
			/// x_posn and y_posn must each be below 4 for split_text_position to recover them.
			/// </summary>
			public static PlotType.text_position_type combine_text_position(PlotType.text_x_posn_type x_posn, PlotType.text_y_posn_type y_posn)
			{
				PlotType.text_position_type result = default(PlotType.text_position_type);
				result = (PlotType.text_position_type)(byte)((byte)x_posn | ((byte)y_posn << 2));
				return result;
			}
			#endregion
			public static void InitTextUtil() { }
		}
	} 
} 
