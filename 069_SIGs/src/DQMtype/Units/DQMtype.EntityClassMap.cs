namespace DQMtype.Units
{
	public sealed partial class DQMtype
	{
		/// <summary>
		/// The class reference of each entity type, indexed by entity_type; filled by
		/// InitializeEntityClasses.
		/// </summary>
		public static global::DQMtype.TDQMEntityBase.EntityClassRef[] DQMEntityClassMap;
	}
}
