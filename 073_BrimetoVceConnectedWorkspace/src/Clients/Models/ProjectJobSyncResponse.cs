/*
 * Holds an identifier and a status-query URI as plain strings; the URI is kept as text and is
 * neither parsed nor checked here.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
	public class ProjectJobSyncResponse
	{
		private string id;

		private string statusQueryGetUri;

		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public string StatusQueryGetUri
		{
			get
			{
				return this.statusQueryGetUri;
			}
			set
			{
				this.statusQueryGetUri = value;
			}
		}

	}
}
