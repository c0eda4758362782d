/*
 * A calculator that exposes one computed point and can be reset.
 */
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Sdk.UI
{
	public interface ISinglePointCalculator
	{
		void Reset();

		IPoint ComputedPoint { get; }
	}
}
