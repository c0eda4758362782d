/*
 * Byte-sized road tinning options: a cut or fill surface choice that defaults to rtcfmDontCare,
 * and a fine or coarse mode.
 */
using System.Xml.XPath;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace ROADTOTINDecls
{
	[TUnitNameAttribute("ROADTOTINDecls")]
	public enum TRoadTinningCutFillSurfaceMode : byte
	{
		rtcfmDontCare, 
		rtcfmCut, 
		rtcfmFill
	}
	
	[TUnitNameAttribute("ROADTOTINDecls")]
	public enum TRoadTinningMode : byte
	{
		rtmFine, 
		rtmCoarse
	}
}
