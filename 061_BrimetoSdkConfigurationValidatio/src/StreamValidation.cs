/*
 * Fails validation with a single message when the options' StreamFunc delegate is null; it checks
 * only that the delegate is present and never calls it, so a delegate that fails later still
 * passes here.
 */
using Brimeto.Sdk.ConfigurationInterfaces;

using Microsoft.Extensions.Options;


namespace Brimeto.Sdk.ConfigurationValidations
{
    public class StreamValidation<TConfigureAStream> : IValidateOptions<TConfigureAStream> where TConfigureAStream : class, IConfigureAStream
    {
        public ValidateOptionsResult Validate(string name, TConfigureAStream options)
        {
            
            if (options.StreamFunc == null)
            {
                return ValidateOptionsResult.Fail("option " + nameof(options.StreamFunc) +"is null. Please check if a stream class has been added to the ConfigureServices of this project.");
            }

            return ValidateOptionsResult.Success;
        }
    }
}
