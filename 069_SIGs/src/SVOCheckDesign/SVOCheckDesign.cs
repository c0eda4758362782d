/*
 * Byte-sized result codes from checking design files in a card context, with cdficcOK at zero as
 * the default, and a parameterless delegate returning bool for busy-cancel checks.
 */
using System.Xml.XPath;
using BVDecls;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using SVODecls;

namespace SVOCheckDesign
{
	[TUnitNameAttribute("SVOCheckDesign")]
	public enum TCheckDesignFilesInCardContextResult : byte
	{
		cdficcOK, 
		cdficcUnknown, 
		cdficcInconsistentMachineSpecs, 
		cdficcTooLarge, 
		cdficcTooManySiteMaps, 
		cdficcNoDesignFiles, 
		cdficcTooManyDesignFiles, 
		cdficcNoMemoryCapAvailable, 
		cdficcNoMemCheckInformation
	}
	
	[TUnitNameAttribute("SVOCheckDesign")]
	public delegate bool TOnBusyCancelCheck();
}
