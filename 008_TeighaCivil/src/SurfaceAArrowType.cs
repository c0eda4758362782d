/*
 * Declares four arrow types, implicitly numbered 0 through 3 in order.
 */
namespace Teigha.Civil
{
	public enum SurfaceAArrowType
	{
		esaatFilled,
		esaatClosed,
		esaatOpen,
		esaatDouble
	}
}
