using Borland.Delphi;

namespace DQMtype
{
	/// <summary>
	/// Base of the entities a plugin adds to the model; each plugin's entity class answers its
	/// own plugin entity type. Its declaration is not in this part.
	/// </summary>
	[TUnitName("DQMtype")]
	public abstract class TDQMPluginEty : TDQMEntityBase
	{
	}
}
