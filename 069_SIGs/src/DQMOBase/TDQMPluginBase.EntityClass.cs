using Borland.Delphi;

namespace DQMOBase
{
	public abstract partial class TDQMPluginBase
	{
		/// <summary>
		/// The class reference of the entities this plugin adds; each plugin names its own.
		/// </summary>
		public abstract ClassReference EntityClass();
	}
}
