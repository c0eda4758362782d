using Borland.Delphi;

namespace DQMOBase
{
	/// <summary>
	/// The entity a plugin hands to the model to be added. Its declaration is not in this part.
	/// </summary>
	[TUnitName("DQMOBase")]
	public abstract class TDQMPluginEntityBase : DQMtype.TDQMPluginEty
	{
	}
}
