using System;
using Brimeto.Vce.Interfaces.Agent;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// DistanceSnap is a suggested class to use when
	/// something needs to be measured and reported to
	/// a user.  This is the type of event data that
	/// is passed along during our DistanceInfoUpdated
	/// ("dynamic distance from last picked point")
	/// notifications.
	/// 
	/// Here you will see a double and an IProject:
	/// for example, 256.34 (meters) from iProject/project1.zpdg
	/// </summary>
	/// 
	/// <remarks>
	/// DistanceInfoUpdated event handler will use project to
	/// reformat distance to a convenient output unit using
	/// InputUnitList management. Additionally, project
	/// can tell the user legal datum
	/// </remarks>
	public class DistanceSnap : EventArgs
	{
		/// <summary>
		/// The distance is raw from the last picked point; handlers use the project to reformat it
		/// into display units.
		/// </summary>
		double distance;
		Brimeto.Vce.Interfaces.Client.IProject project;
		InputMethod inputMethod;
		/// <summary>
		/// The view site is optional and defaults to null, so handlers must allow for a missing
		/// view.
		/// </summary>
		Brimeto.Vce.Interfaces.SnapIn.IViewSite viewSite;

		/// <summary>
		/// Constructor sets up distance and project info and initializes the event args
		/// </summary>
		public DistanceSnap(double distance, Brimeto.Vce.Interfaces.Client.IProject project, InputMethod inputMethod, Brimeto.Vce.Interfaces.SnapIn.IViewSite viewSite=null)
		{
			// Nothing is validated, so a null project or a negative distance passes through
			// unchanged.
			this.distance = distance;
			this.project = project;
			this.inputMethod = inputMethod;
			this.viewSite = viewSite;
		}	

		/// <summary>
		/// Distance from last point clicked
		/// </summary>
		public double Distance
		{
			get { return distance; }
		}

		/// <summary>
		/// Project handle for unit and settings management
		/// </summary>
		public Brimeto.Vce.Interfaces.Client.IProject Project
		{
			get { return project; }
		}

        /// <summary>
        /// Tells the routine receiving the distance how it was traversed
        /// </summary>
        public InputMethod InputMethod
        {
            get { return inputMethod; }
        }

		/// <summary>
		/// viewsite if available.
		/// </summary>
		public Brimeto.Vce.Interfaces.SnapIn.IViewSite ViewSite
		{
			// Null when the caller left out the optional argument.
			get { return viewSite; }
		}
	}
}
