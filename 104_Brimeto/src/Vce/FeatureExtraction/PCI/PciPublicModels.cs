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
		Corrugation
	}

	public enum PciLinearCrackClassificationType
	{
		Undefined,
		TransverseLongitudinal = 7,
		Other = 8
	}

	public enum PciAgCrackClassificationType
	{
		Undefined,
		Alligator = 6
	}

	public enum PciAllClassificationType
	{
		Undefined,
		Depression,
		Rutting,
		Pothole,
		Bump,
		Corrugation,
		AlligatorCracking,
		TransvLongCracking,
		OtherCracking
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
