/*
 * A pre-process command initialized from an object, exposing a command result.
 */
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Sdk.UI
{
	public interface IPreProcessCommand
	{
		eCommandResult Result { get; }
		void Initialize(object initObject);
	}
}
