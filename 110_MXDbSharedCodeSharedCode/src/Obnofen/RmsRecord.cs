namespace MXDbSharedCode.SharedCode.Obnofen
{
	/// <summary>
	/// One RMS (covariance) record of a POS file: time (UTC seconds of week) and the position,
	/// velocity and attitude RMS values, in file order.
	/// </summary>
	public class RmsRecord
	{
		public double Time { get; set; }
		public double PosNorthRMS { get; set; }
		public double PosEastRMS { get; set; }
		public double PosDownRMS { get; set; }
		public double VelNorthRMS { get; set; }
		public double VelEastRMS { get; set; }
		public double VelDownRMS { get; set; }
		public double RollRMS { get; set; }
		public double PtchRMS { get; set; }
		public double HeadRMS { get; set; }
	}
}
