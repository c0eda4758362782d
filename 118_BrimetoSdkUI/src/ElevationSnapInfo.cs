using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// ElevationSnapInfo is used to pass explicit elevation
	/// from an external client into the system using a static call
	/// </summary>
	/// 
	/// <remarks>
	/// The Explicit class objects are to be used when external clients want to
	/// explicitly change values in the database.  
	/// 
	/// For example, if a third party application is designed, such that when
	/// a controller's drawing is loaded, it needs to ask the controller for
	/// some information, and then it needs to explicitly change the value of
	/// a data component.  To do this, it could call a static function on the 
	/// base application, such as  NamedSnapInBasic.DistanceSnapChanged, and pass in
	/// a double variable that contains the new value.  The base application would
	/// then perform the change to the data component.
	/// 
	/// The current set of Explicit events are:
	/// 
	/// AngleSnap
	/// BearingSnap
	/// CStringCoordinateSnap
	/// CStringSnapIn
	/// CountedSnap
	/// CoordinateSnap
	/// DistanceSnap
	/// ElevationSnap
	/// StationOffsetSnap
	/// TextString
	/// TextStyle
	/// 
	/// In order to call the static method to use the explicit
	/// event system, use DigitizerLocationEventArgs to change the parameter name.
	/// 
	/// Example:
	/// 
	///		ElevationSnapInfo snapInfo =
	///			new ElevationSnapInfo(theElevationForThePoint,
	///			  theCurrentIProject, InputMethod.Explicit);
	///		   
	///		DigitizerLocationEventArgs args =
	///			new DigitizerLocationEventArgs(null, new Point3D(), DigitizerButtons.All);
	///		   
	///		NamedSnapInBasic.ElevationSnapChanged(this, args, snapInfo);
	/// 
	/// </remarks>
	public class ElevationSnapInfo : EventArgs
	{
		// if you set this, nothing else!
		private readonly double? elevation;

		// for the rest of the combos you can use these guys..
		private readonly Point3D? elevationPoint;
		/// <summary>
		/// Only one of elevation and elevationPoint is set, chosen by the constructor, and the
		/// other stays null.
		/// </summary>
		private readonly IProject project;
		private readonly InputMethod inputMethod;	

		/// <summary>
		/// Constructor sets up the elevation point snap info and initializes the event args
		/// </summary>
		/// <param name="elevationPoint">
		/// The point record resulting from a snapping operation
		/// </param>
		public ElevationSnapInfo(Point3D elevationPoint, IProject project, InputMethod inputMethod)
		{
			// The point constructor leaves Elevation null, so handlers must test which of the two
			// values has a value.
			this.elevationPoint = elevationPoint;
			this.project = project;
			this.inputMethod = inputMethod;
		}

		/// <summary>
		/// Constructor sets up the elevation snap info and initializes the event args
		/// </summary>
		public ElevationSnapInfo(double elevation, IProject project,  InputMethod inputMethod)
		{
			// The double constructor leaves ElevationPoint null; an elevation of zero is still a
			// value here, not a missing one.
			this.elevation = elevation;
			this.project = project;
			this.inputMethod = inputMethod;		
		}

		/// <summary>
		/// Elevation value in working units
		/// </summary>
		public double? Elevation
		{
			// Null when the args were built from a point rather than a single elevation.
			get { return elevation; }
		}

		/// <summary>
		/// Brimeto point record
		/// </summary>
		public Point3D? ElevationPoint
		{
			// Null when the args were built from a plain elevation value.
			get { return elevationPoint; }
		}
	
		/// <summary>
		/// IProject object,.. from this everything is managed and tracked
		/// </summary>
		public IProject Project
		{
			get { return project; }
		}

        /// <summary>
        /// The input method used to create the event
        /// </summary>
        public InputMethod InputMethod
        {
            get { return inputMethod; }
        }
	}	
}
