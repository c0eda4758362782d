/*
 * An input response carrying status, value, keyword and control. Both type parameters are
 * covariant.
 */
namespace Brimeto.Sdk.UI
{
	public interface IPlatformResponse <out TValueType, out TControlType>
		where TControlType: ICustomControl
	{
		ResponseStatus Status { get; }
		TValueType Value { get; }
		IKeyword Keyword { get; }
		TControlType Control { get; }
	}
}
