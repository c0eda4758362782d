/*
 * A command initialized from an untyped process-data object.
 */
namespace Brimeto.Sdk.UI
{
	public interface IMidProcessCommand
	{
		void Initialize(object processData);
	}
}
