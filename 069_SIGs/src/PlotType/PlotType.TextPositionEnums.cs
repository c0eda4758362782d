/*
 * Byte-sized enums choosing how text is placed horizontally and vertically; x_left and y_bottom
 * are ordinal zero and so the defaults.
 */
using System.Xml.XPath;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace PlotType
{
	[TUnitNameAttribute("PlotType")]
	public enum text_x_posn_type : byte
	{
		x_left, 
		x_right, 
		x_centre
	}
	
	[TUnitNameAttribute("PlotType")]
	public enum text_y_posn_type : byte
	{
		y_bottom, 
		y_top, 
		y_centre, 
		y_descender
	}
}
