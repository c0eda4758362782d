using System;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// StationOffsetSnapInfo passes station and offset input
	/// </summary>
	/// 
	/// <remarks>
	/// for example, 199.66 
	/// </remarks>
	public class StationOffsetSnapInfo : EventArgs
	{
		/// <summary>
		/// Station and offset are in working units; the sign of the offset follows the project
		/// offset convention, not a fixed left or right rule.
		/// </summary>
		double station;
		double offset;
		Brimeto.Vce.Interfaces.Client.IProject project;
		InputMethod inputMethod;

		/// <summary>
		/// Constructor sets up station and offset info and initializes the event args
		/// </summary>
		public StationOffsetSnapInfo(double station, double offset, Brimeto.Vce.Interfaces.Client.IProject project,  InputMethod inputMethod)
		{
			// Nothing is validated, so a negative station or a null project passes through.
			this.station = station;
			this.offset = offset;
			this.project = project;
			this.inputMethod = inputMethod;
		}

		/// <summary>
		/// Station (chainage) in working units
		/// </summary>
		public double Station
		{
			get { return station; }
		}

		/// <summary>
		/// Offset value in working units, left and right as positive convention
		/// See. SettingsProcessingSystem.ProjectOffsetConvention
		/// </summary>
		public double Offset
		{
			get { return offset; }
		}
	
		/// <summary>
		/// IProject object,.. from this everything is managed and tracked
		/// </summary>
		public Brimeto.Vce.Interfaces.Client.IProject Project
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
