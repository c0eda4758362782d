/*
 * Three text proximity cases stored as byte, with remote_from_text as the default.
 */
using Borland.Delphi;
namespace dqmtext
{
	[TUnitNameAttribute("dqmtext")]
	public enum text_proximity_types : byte
	{
		remote_from_text,
		inside_large_text,
		close_to_small_text
	}
}
