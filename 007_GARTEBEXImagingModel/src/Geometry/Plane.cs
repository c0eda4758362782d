namespace GARTEBEX.Imaging.Model.Geometry
{
	/// <summary>
	/// Mathematically represents a plane is 3D space.
	/// </summary>
	public struct Plane
	{
		/// <summary>
		/// The 4 properties the represents a plane.
		/// </summary>
		public double A { get; set; }
		/// <summary>
		/// A, B, C and D are stored as given and are not normalised.
		/// </summary>
		public double B { get; set; }
		public double C { get; set; }
		public double D { get; set; }
	}
}
