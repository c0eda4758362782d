/*
 * Pairs an identifier with a name; the attribute model uses it for the creator, the modifier and
 * each assignee.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
	public class ProjectJobIdentityResponse
	{
		private string id;

		private string name;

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

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
	}
}
