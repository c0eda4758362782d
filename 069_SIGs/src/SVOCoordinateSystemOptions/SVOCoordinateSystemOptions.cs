/*
 * Byte enums for coordinate system options. TCSIBVersion adds csibAuto beside two fixed versions,
 * while TCSIBVersionVariation splits the 10p50 version by geoid; first members are defaults.
 */
using System.Xml.XPath;
using BVDecls;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace SVOCoordinateSystemOptions
{
	[TUnitNameAttribute("SVOCoordinateSystemOptions")]
	public enum TCSIBVersion : byte
	{
		csib1p0, 
		csib10p50,
		csibAuto
	}
	
	[TUnitNameAttribute("SVOCoordinateSystemOptions")]
	public enum TCSIBVersionVariation : byte
	{
		csibv1p0, 
		csibv10p50NoGeoid, 
		csibv10p50Geoid
	}
	
	[TUnitNameAttribute("SVOCoordinateSystemOptions")]
	public enum TGPSReceiver : byte
	{
		gpsrMS860, 
		gpsrMS980, 
		gpsrMS990
	}
}
