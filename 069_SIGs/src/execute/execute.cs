/*
 * Declares TExecCancellationFunc, a parameterless callback returning bool.
 */
using Borland.Delphi;
namespace execute
{
	[TUnitNameAttribute("execute")]
	public delegate bool TExecCancellationFunc();
}
