using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	///  This class contains the coordinate to use when a coordinate
	///  point should be added by another SnapIn.
	/// </summary>
	public class ExplicitSnapCoordinate : EventArgs
	{
		private Point3D coordinate;
		private Brimeto.Vce.Interfaces.Client.IProject project;
		private InputMethod inputMethod;
		private Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd;
		private Matrix4D resultUCS;

        /// <summary>
        /// Constructor. This constructor will use the UCS in effect at Project level.
        /// </summary>
        public ExplicitSnapCoordinate(Point3D coordinate, Brimeto.Vce.Interfaces.Client.IProject project, InputMethod inputMethod )
		{
			this.coordinate = coordinate;
			this.project = project;
			this.inputMethod = inputMethod;
			// Null csd and null UCS mean the project-level coordinate system and UCS apply.
			this.csd = null;
			this.resultUCS = null;
		}

        /// <summary>
        /// Constructor
        /// </summary>
		/// <param name="csd">The coordinate system is in, or null for Current Project System.</param>
		/// <param name="UCS">Used Coordinate geometry as the result of resolving snap. If null, Current UCS is used </param>
		public ExplicitSnapCoordinate(Point3D coordinate, Brimeto.Vce.Interfaces.Client.IProject project, InputMethod inputMethod,
			Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd, Matrix4D UCS = null)
		{
			// Null csd selects the current project system and a null UCS selects the current UCS,
			// so callers can pass either one alone.
			this.coordinate = coordinate;
			this.project = project;
			this.inputMethod = inputMethod;
			this.csd = csd;
			this.resultUCS = UCS;
		}

		public Point3D Coordinate
		{
			get { return coordinate; }
		}

		public Brimeto.Vce.Interfaces.Client.IProject Project
		{
			get { return project; }
		}

		public InputMethod InputMethod
		{
			get { return inputMethod; }
		}

        /// <summary>
        /// Returns the coordinate system the point is in.
        /// </summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition CoordinateSystem
        {
            // Null means the coordinate is in the current project system.
            get { return this.csd; }
        }

        /// <summary>
        /// Coordinate geometry from the coordinate based on csd, if such exists
        /// </summary>
        public Brimeto.Vce.Geometry.Matrix4D ResultUCS
        {
            // Null means no resolved UCS was supplied and the current UCS applies.
            get { return this.resultUCS; }
        }
    }
}
