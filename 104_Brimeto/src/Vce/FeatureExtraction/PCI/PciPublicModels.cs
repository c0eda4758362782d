namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public enum PciSeverityLevel
	{
		None,
		Low,
		Medium,
		High
	}

	public enum PciChildItemType
	{
		Undefined,
		SampleUnit,
		Segment,
		Condition
	}

	public enum PciClassificationType
	{
		Undefined,
		Depression,
		Rutting,
		Pothole,
		Bump,
		Corrugation,
		/// <summary>
		/// These numbers match PciAllClassificationType, so casting between the two enums keeps the
		/// kind. Values 6–8 are left to the classes below.
		/// </summary>
		AsphaltCracking = 9,
		ConcreteCracking = 10,
		RuttingOrDepressions = 11,
		EdgeSmoothness = 12,
		// The pavement condition engine's classes, numbered as their kinds among all classification types (sealant damage has none there).
		AlligatorCrack = 6,
		LinearCrack = 7,
		Patch = 13,
		SealantDamage = 19
	}

	public enum PciLinearCrackClassificationType
	{
		Undefined,
		/// <summary>
		/// The values 7 and 8 equal TransvLongCracking and OtherCracking. The aliases below share
		/// value 7, so they cannot be told apart once assigned.
		/// </summary>
		TransverseLongitudinal = 7,
		Other = 8,
		// The engine's longitudinal and transverse cracks: both transverse/longitudinal cracking.
		LongitudinalCrack = TransverseLongitudinal,
		TransverseCrack = TransverseLongitudinal
	}

	public enum PciAgCrackClassificationType
	{
		Undefined,
		/// <summary>
		/// The value 6 equals AlligatorCracking in PciAllClassificationType.
		/// </summary>
		Alligator = 6
	}

	public enum PciAllClassificationType
	{
		/// <summary>
		/// Members up to OtherCracking are numbered implicitly 0–8, so inserting one shifts every
		/// later value.
		/// </summary>
		Undefined,
		Depression,
		Rutting,
		Pothole,
		Bump,
		Corrugation,
		AlligatorCracking,
		TransvLongCracking,
		OtherCracking,
		AsphaltCracking = 9,
		ConcreteCracking = 10,
		RuttingOrDepression = 11,
		EdgeSmoothness = 12,
		Patching = 13,
		PatchingStmArm = 14,
		AgCracking = 15,
		AgSpalling = 16,
		WeatheringOrRidging = 17,
		SwellOrLoss = 18
	}

	public enum Unit
	{
		None,
		Meter,
		Foot,
		Yard,
		Display
	}
}
