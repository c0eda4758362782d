/*
 * Declares a set type whose elements are of type byte.
 */
using Borland.Delphi;

namespace SetOperators
{
		[TSetElementType(typeof(byte))]
		public class TGenericSet : TUniqueTypeModifier
		{}
}
