/*
 * A post-process command initialized from an object, exposing its post-process result.
 */
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Sdk.UI
{
	public interface IPostProcessCommand
	{
		ePostProcessResult PostProcessResult { get; }
		void PostProcessCommandInitialize(object initObject);
	}
}
