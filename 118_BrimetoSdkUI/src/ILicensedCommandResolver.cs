/*
 * Resolves a licensed command by string key, either generically typed or untyped.
 */
namespace Brimeto.Sdk.UI
{
    public interface ILicensedCommandResolver
	{
		TCommand GetLicensedCommand<TCommand>(string key) where TCommand : ILicensedCommand;

		ILicensedCommand GetLicensedCommand(string key);
	}
}
