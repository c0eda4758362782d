using JetBrains.Annotations;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Persistence;

namespace Brimeto.BestPractices.SnapIns.Model
{
	/// <summary>
	///     This is a helper class used to add and remove missions.
	///     One yould use that class when implementing a user interface to add/remove missions from projects
	/// </summary>
	public static class MissionsManager
	{
		/// <summary>
		///     If you want to create a new persistent mission, you must do it with this method
		/// </summary>
		/// <param name="project">The project the mission will belong to</param>
		/// <returns>The persistent mission that was created</returns>
		public static IMission Create(IProject project)
		{
			return project.GetMemberContainer(MandatoryContainers.WorldView).As<WorldView>().Add<Mission>();
		}

		/// <summary>
		///     Use this method to delete a particular persistent mission
		/// </summary>
		/// <param name="mission">The instance of the mission to delete</param>
		public static void Delete(IMission mission)
		{
			mission.GetSite().As<WorldView>().Remove(mission.SerialNumber);
		}
	}
}
