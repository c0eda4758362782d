/*
 * Most types here come in pairs: a plain enum lists the members, and a [Flags] companion tagged
 * with TSetElementTypeAttribute stores a set of them, giving a member the bit 1 << its ordinal. A
 * set is built by OR-ing bits; for example {etCard, etEMail} = 0x1 | 0x4 = 0x5 in TExportTargets.
 * Each companion's base type is wide enough for its highest bit: byte up to 0x80, ushort for
 * TICDisplayModes and TMachineSystemTypes, and uint for TProductionDataPropertiesSet. The
 * remaining enums and the TListNotifyEvent delegate stand alone.
 */
using System;
using System.Xml.XPath;
using BVDecls;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace SVODecls
{
	[TUnitNameAttribute("SVODecls")]
	public enum TExportTarget : byte
	{
		/// <summary>
		/// These ordinals set the bit positions in TExportTargets, so reordering or inserting
		/// members breaks the 1 &lt;&lt; ordinal match with the set type.
		/// </summary>
		etCard = 0, 
		etMachine, 
		etEMail, 
		etBrimetoOfficeSyncFolder, 
		etOtherSyncFolder, 
		etGoogleEarth, 
		/// <summary>
		/// etUSBStick is ordinal 6, matching bit 0x40 = 1 &lt;&lt; 6 in TExportTargets.
		/// </summary>
		etUSBStick
	}
	
	/// <summary>
	/// The empty set is 0, and all seven targets together are 0x7F, which still fits the byte base
	/// type.
	/// </summary>
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(TExportTarget))]
	[TUnitNameAttribute("SVODecls")]
	public enum TExportTargets : byte
	{
		etCard = 0x1, 
		etMachine = 0x2, 
		etEMail = 0x4, 
		etBrimetoOfficeSyncFolder = 0x8, 
		etOtherSyncFolder = 0x10, 
		etGoogleEarth = 0x20, 
		etUSBStick = 0x40
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum THardwarePlatform : byte
	{
		/// <summary>
		/// hpUnknown is ordinal 0, so it is the default for a platform field.
		/// </summary>
		hpUnknown = 0, 
		hpSV170, 
		hpCD550A, 
		hpCB430, 
		hpCD700, 
		hpCB450OrCB460
	}
	
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(THardwarePlatform))]
	[TUnitNameAttribute("SVODecls")]
	public enum THardwarePlatforms : byte
	{
		/// <summary>
		/// Because hpUnknown gets bit 0x1, the empty set (0) and a set holding only hpUnknown (0x1)
		/// are different values. Test membership with a mask; for example (set &amp; hpCD700) != 0
		/// checks bit 0x10.
		/// </summary>
		hpUnknown = 0x1, 
		hpSV170 = 0x2, 
		hpCD550A = 0x4, 
		hpCB430 = 0x8, 
		hpCD700 = 0x10, 
		hpCB450OrCB460 = 0x20
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TICDisplayMode : byte
	{
		icdmHeight = 0, 
		icdmCCV, 
		icdmCCVPercent, 
		icdmLatency, 
		icdmPassCount, 
		icdmRMV, 
		icdmFrequency, 
		icdmAmplitude, 
		icdmCutFill, 
		icdmMoisture, 
		icdmTemperature, 
		icdmGPSMode
	}
	
	/// <summary>
	/// There are twelve modes, using bits 0x1 to 0x800 = 1 &lt;&lt; 11. Having more than eight
	/// elements is why this set uses ushort.
	/// </summary>
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(TICDisplayMode))]
	[TUnitNameAttribute("SVODecls")]
	public enum TICDisplayModes : ushort
	{
		icdmHeight = 0x1, 
		icdmCCV = 0x2, 
		icdmCCVPercent = 0x4, 
		icdmLatency = 0x8, 
		icdmPassCount = 0x10, 
		icdmRMV = 0x20, 
		icdmFrequency = 0x40, 
		icdmAmplitude = 0x80, 
		icdmCutFill = 0x100, 
		icdmMoisture = 0x200, 
		icdmTemperature = 0x400, 
		icdmGPSMode = 0x800
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TICElevationType : byte
	{
		/// <summary>
		/// etLast is 0, so an unset elevation type field reads as etLast.
		/// </summary>
		etLast = 0, 
		etFirst, 
		etHighest, 
		etLowest
	}
	
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(TICElevationType))]
	[TUnitNameAttribute("SVODecls")]
	public enum TICElevationTypes : byte
	{
		etLast = 0x1, 
		etFirst = 0x2, 
		etHighest = 0x4, 
		etLowest = 0x8
	}
	
	/// <summary>
	/// Ptr arrives as an untyped void*, so a handler casts it to the expected type and must be
	/// compiled with unsafe code allowed; Action gives the kind of list change.
	/// </summary>
	[TUnitNameAttribute("SVODecls")]
	public unsafe delegate void TListNotifyEvent(object Sender, void* Ptr, TListNotification Action);
	
	[TUnitNameAttribute("SVODecls")]
	public enum TMachineSystemGroupType : byte
	{
		/// <summary>
		/// msgtAll at 0 is the default grouping.
		/// </summary>
		msgtAll = 0, 
		msgtGradeControl, 
		msgtPaving
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TMachineSystemType : byte
	{
		/// <summary>
		/// mstUnknown is 0 and each later member adds one, so appending keeps the existing ordinals
		/// stable while inserting shifts them.
		/// </summary>
		mstUnknown = 0, 
		mstGCS900, 
		mstAccuGrade, 
		mstCATGradeControl, 
		mstSiteVision, 
		mstCAESBasic, 
		mstSCS900, 
		mstCCS900, 
		mstPCS900, 
		mstAccuGradeForPaving, 
		mstBladePro, 
		mstCAESUltra, 
		mstSurveyDevice, 
		mstGoogleEarth,
		mstEarthwork,
		mstSiteStudio,
		mstGPSGuidance,
		mstSEPCompaction,
		mstSEPPVRMapping
	}
	
	/// <summary>
	/// Bits run from 0x1 for mstUnknown to 0x2000 = 1 &lt;&lt; 13 for mstGoogleEarth; a ushort
	/// holds bits up to 1 &lt;&lt; 15.
	/// </summary>
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(TMachineSystemType))]
	[TUnitNameAttribute("SVODecls")]
	public enum TMachineSystemTypes : ushort
	{
		mstUnknown = 0x1, 
		mstGCS900 = 0x2, 
		mstAccuGrade = 0x4, 
		mstCATGradeControl = 0x8, 
		mstSiteVision = 0x10, 
		mstCAESBasic = 0x20, 
		mstSCS900 = 0x40, 
		mstCCS900 = 0x80, 
		mstPCS900 = 0x100, 
		mstAccuGradeForPaving = 0x200, 
		mstBladePro = 0x400, 
		mstCAESUltra = 0x800, 
		mstSurveyDevice = 0x1000, 
		mstGoogleEarth = 0x2000
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TProductionDataProperties : byte
	{
		/// <summary>
		/// There are twenty-six properties with ordinals 0 to 25; each has the bit 1 &lt;&lt;
		/// ordinal in TProductionDataPropertiesSet.
		/// </summary>
		pdpDate = 0, 
		pdpTime, 
		pdpGPSMode, 
		pdpGPSAccuracy, 
		pdpGPSTolerance, 
		pdpPositioningTech, 
		pdpThickness, 
		pdpTargetThickness, 
		pdpElevation, 
		pdpCCV, 
		pdpTargetCCV, 
		pdpRMV, 
		pdpFrequency, 
		pdpAmplitude, 
		pdpMachine, 
		pdpDesign, 
		pdpRadioLatency, 
		pdpVibrationState, 
		pdpGuidanceMode, 
		pdpMachineGear, 
		pdpMachineSpeed, 
		pdpRMVThreshold, 
		pdpPassTarget, 
		pdpTemperature, 
		pdpTempLevelMin, 
		pdpTempLevelMax
	}
	
	/// <summary>
	/// This needs uint because pdpTempLevelMax sits at bit 25 (0x2000000). For example, a set of
	/// date and time only is 0x1 | 0x2 = 0x3.
	/// </summary>
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(TProductionDataProperties))]
	[TUnitNameAttribute("SVODecls")]
	public enum TProductionDataPropertiesSet : uint
	{
		pdpDate = 0x1, 
		pdpTime = 0x2, 
		pdpGPSMode = 0x4, 
		pdpGPSAccuracy = 0x8, 
		pdpGPSTolerance = 0x10, 
		pdpPositioningTech = 0x20, 
		pdpThickness = 0x40, 
		pdpTargetThickness = 0x80, 
		pdpElevation = 0x100, 
		pdpCCV = 0x200, 
		pdpTargetCCV = 0x400, 
		pdpRMV = 0x800, 
		pdpFrequency = 0x1000, 
		pdpAmplitude = 0x2000, 
		pdpMachine = 0x4000, 
		pdpDesign = 0x8000, 
		pdpRadioLatency = 0x10000, 
		pdpVibrationState = 0x20000, 
		pdpGuidanceMode = 0x40000, 
		pdpMachineGear = 0x80000, 
		pdpMachineSpeed = 0x100000, 
		pdpRMVThreshold = 0x200000, 
		pdpPassTarget = 0x400000, 
		pdpTemperature = 0x800000, 
		pdpTempLevelMin = 0x1000000, 
		pdpTempLevelMax = 0x2000000
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TSVOExportCardType : byte
	{
		ectSiteVision = 0, 
		ectBladePro
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TSVORoadLayeredLiftGeometryInconsistency : byte
	{
		/// <summary>
		/// rllgiNone = 0 means no inconsistency, and it is also what an unset field reads as.
		/// </summary>
		rllgiNone = 0, 
		rllgiInconsistentNumberOfPoints, 
		rllgiInsufficientPoints, 
		rllgiDualSlopeRequires5Points
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TSVORoadLayeredLiftType : byte
	{
		/// <summary>
		/// rlltNone = 0 is the default; the slope kinds must be set explicitly.
		/// </summary>
		rlltNone = 0, 
		rlltSingleSlope, 
		rlltDualSlope
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TSVOSiteFileVersions : byte
	{
		/// <summary>
		/// svofvVersionUnknown is the default, and later versions have higher ordinals, ending with
		/// svofvVersion6p1 at 6. Ordinal comparison therefore follows declaration order.
		/// </summary>
		svofvVersionUnknown = 0, 
		svofvVersion2, 
		svofvVersion3, 
		svofvVersion4, 
		svofvVersion5, 
		svofvVersion6, 
		svofvVersion6p1
	}
	
	[TUnitNameAttribute("SVODecls")]
	public enum TSimulatorVehicle : byte
	{
		svtDozer2 = 0, 
		svtGrader, 
		svtExcavator, 
		svtDozer1, 
		svtATSGrader
	}
	
	/// <summary>
	/// Five vehicles use bits 0x1 to 0x10. svtDozer2 holds ordinal 0 and bit 0x1, while svtDozer1
	/// is ordinal 3 and bit 0x8, so the numbering in the names does not give the bit.
	/// </summary>
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(TSimulatorVehicle))]
	[TUnitNameAttribute("SVODecls")]
	public enum TSimulatorVehicles : byte
	{
		svtDozer2 = 0x1, 
		svtGrader = 0x2, 
		svtExcavator = 0x4, 
		svtDozer1 = 0x8, 
		svtATSGrader = 0x10
	}
}
