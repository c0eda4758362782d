/*
 * Declares byte-backed enums for automatics mode, product versions and machine vehicle type, plus
 * a ushort flag set over those vehicle types. Each version list keeps an Unknown member at 0,
 * which is the default, and the set maps vehicle ordinal n to bit 1 << n.
 */
using Borland.Delphi;
using System;
namespace SVOSiteVision
{
	[TUnitNameAttribute("SVOSiteVision")]
	public enum TGCSAutomaticsMode : byte
	{
		amUnknown,
		amManual,
		amAutomatics
	}

	[TUnitNameAttribute("SVOSiteVision")]
	public enum TSVOCAESUltraVersion : byte
	{
		vCAESVersion_Unknown,
		vCAES2004,
		vCAES3p1,
		vCAES3p2,
		vCAES3p3,
		vCAES4
	}

	[TUnitNameAttribute("SVOSiteVision")]
	public enum TSVOPavingSystemVersion : byte
	{
		vPCS_Unknown,
		vPCSVersion1,
		vPCSVersion11,
		vPCSVersion20,
		vPCSVersion21,
		vPCSVersion22
	}

	[TUnitNameAttribute("SVOSiteVision")]
	public enum TSVOSiteVisionVersion : byte
	{
		vSVVersion_Unknown,
		vSVVersion3,
		vSVVersion4,
		vSVVersion5,
		vSVVersion5p5,
		vSVVersion6,
		vSVVersion6p01,
		vSVVersion6p1,
		vSVVersion10,
		vSVVersion10p5,
		vSVVersion10p7,
		vSVVersion10p8,
		vSVVersion11,
		vSVVersion11p1,
		vSVVersion11p2,
		vSVVersion11p21,
		vSVVersion11p3,
		vSVVersion11p4,
		vSVVersion12,
		vSVVersion12p1,
		vSVVersion12p2,
		vSVVersion12p3,
		vSVVersion12p4,
		vSVVersion12p5,
		vSVVersion12p6,
		vSVVersion12p7,
		vSVVersion12p8,
		vSVVersion12p81,
		vSVVersion13
	}

	[TUnitNameAttribute("SVOSiteVision")]
	public enum TSiteVisionMachineVehicleType : byte
	{
		mvtUnknown,
		mvtDozer,
		mvtGrader,
		mvtExcavator,
		mvtMotorScraper,
		mvtTowedScraper,
		mvtCarryAllScraper,
		mvtWheelLoader,
		mvtWheelTractor,
		mvtRubberTireDozer,
		mvtCompactor,
		mvtSupervisorsTruck,
		mvtGeneric,
		mvtMillerPlaner,
		mvtBackhoeLoader,
		mvtHPCTCDozer
	}

	/// <summary>
	/// TSetElementTypeAttribute ties this set to TSiteVisionMachineVehicleType, and bit n stands
	/// for ordinal n: mvtDozer (1) is 2, mvtHPCTCDozer (15) is 32768, and {mvtDozer, mvtGrader} is
	/// 6. The sixteen members fill all sixteen bits of ushort, so a seventeenth vehicle type has no
	/// bit left. No member is 0, so the empty set is plain 0.
	/// </summary>
	[Serializable]
	[TUnitNameAttribute("SVOSiteVision")]
	[Flags]
	[TSetElementTypeAttribute(typeof(TSiteVisionMachineVehicleType))]
	public enum TSiteVisionMachineVehicleTypes : ushort
	{
		mvtUnknown = 1,
		mvtDozer = 2,
		mvtGrader = 4,
		mvtExcavator = 8,
		mvtMotorScraper = 16,
		mvtTowedScraper = 32,
		mvtCarryAllScraper = 64,
		mvtWheelLoader = 128,
		mvtWheelTractor = 256,
		mvtRubberTireDozer = 512,
		mvtCompactor = 1024,
		mvtSupervisorsTruck = 2048,
		mvtGeneric = 4096,
		mvtMillerPlaner = 8192,
		mvtBackhoeLoader = 16384,
		mvtHPCTCDozer = 32768
	}
}
