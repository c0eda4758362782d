/*
 * Holds a single runtime status as free text; no set of allowed values is enforced.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
	public class ProjectJobSyncStatusResponse
	{
		private string runtimeStatus;

		public string RuntimeStatus
		{
			get
			{
				return this.runtimeStatus;
			}
			set
			{
				this.runtimeStatus = value;
			}
		}
	}
}
