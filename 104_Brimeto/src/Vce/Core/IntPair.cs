/*
 * Holds two integers as a mutable struct with public fields.
 */
namespace Brimeto.Vce.Core
{
	internal struct IntPair
	{
		public int First;
		public int Second;
	}
}
