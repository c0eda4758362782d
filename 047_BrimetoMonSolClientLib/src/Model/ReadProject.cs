/*
 * A project's numeric id, federate id and tenant id.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
	class ReadProject
	{
		public string FederateId { get; set; }
		public int Id { get; set; }
		public string TenantId { get; set; }
	}
}
