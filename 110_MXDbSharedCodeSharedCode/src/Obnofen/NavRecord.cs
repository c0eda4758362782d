namespace MXDbSharedCode.SharedCode.Obnofen
{
	/// <summary>
	/// One navigation record of a POS navigation file: time (UTC seconds of week), position,
	/// wander-frame velocities, attitude and body accelerations / angular rates, in file order.
	/// </summary>
	public class NavRecord
	{
		public double Time { get; set; }
		public double Lati { get; set; }
		public double Long { get; set; }
		public double Alti { get; set; }
		public double Xwav { get; set; }
		public double Ywav { get; set; }
		public double Zwav { get; set; }
		public double Roll { get; set; }
		public double Ptch { get; set; }
		public double Head { get; set; }
		public double Wand { get; set; }
		public double Xbsf { get; set; }
		public double Ybsf { get; set; }
		public double Zbsf { get; set; }
		public double Xbar { get; set; }
		public double Ybar { get; set; }
		public double Zbar { get; set; }
	}
}
