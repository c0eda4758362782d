/*
 * Declares one-byte enums for polyline parts, symbol segment kinds, arc direction and chainage
 * formats. The first member of each, such as start_polyline, is its zero default.
 */
using Borland.Delphi;
using Borland.Delphi.System;


namespace GSXCODE
{
	[TUnitName("GSXCODE")]
	public enum PolyLine_part_type: byte	{start_polyline, vertex_polyline,
	end_polyline}

  [TUnitName("GSXCODE")]
  public enum Symbol_part_type : byte  {line_segment, arc_segment}

  [TUnitName("GSXCODE")]
  public enum The_arc_direction : byte		{small_arc, clockwise, anticlockwise}

  [TUnitName("GSXCODE")]
	public enum chainageFormatType: byte { noChFormat, USAformat, euroFormat, slashFormat };
}
