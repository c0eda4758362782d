/*
 * Accepts every options instance of any class type, under any name, without inspecting it, so
 * validation never fails.
 */
using Brimeto.Sdk.ConfigurationInterfaces;

using Microsoft.Extensions.Options;

namespace Brimeto.Sdk.ConfigurationValidations
{
    public class NoOpValidateOptions<TConfiguration> : IValidateOptions<TConfiguration> where TConfiguration : class
    {
        public ValidateOptionsResult Validate(string name, TConfiguration options)
        {
            return ValidateOptionsResult.Success;
        }
    }
}
