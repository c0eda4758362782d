namespace GARTEBEX.Imaging.Model.Geometry
{
	/// <summary>
	/// Describes a 2D point
	/// </summary>
	public class Point
	{
		/// <summary>
		/// Integer pixel coordinates.
		/// </summary>
		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}
		public int X { get; set; }
		public int Y { get; set; }
	}
}
