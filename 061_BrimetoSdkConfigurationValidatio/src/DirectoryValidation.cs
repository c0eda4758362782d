/*
 * Checks an options object's DirectoryPath during options validation, gathering every problem into
 * one list and reporting them together rather than stopping at the first.
 */
using System.Collections.Generic;
using System.IO;

using Brimeto.Sdk.ConfigurationInterfaces;

using Microsoft.Extensions.Options;

namespace Brimeto.Sdk.ConfigurationValidations
{
    public class DirectoryValidation<TConfigureAFile> : IValidateOptions<TConfigureAFile> where TConfigureAFile : class, IConfigureADirectory
    {
        public ValidateOptionsResult Validate(string name, TConfigureAFile options)
        {
            var results = new List<string>();

            // A null or empty path also fails the existence check below, so it yields two
            // messages.
            if (string.IsNullOrEmpty(options.DirectoryPath))
            {
                results.Add(nameof(options.DirectoryPath) + " has not been set for options " + name + ": '" + options + "'.");
            }

            // Directory.Exists returns false rather than throwing for null, invalid or
            // inaccessible paths.
            if (!Directory.Exists(options.DirectoryPath))
            {
                results.Add("Directory '" + (nameof(options.DirectoryPath)) + ":" + options.DirectoryPath + "' does not exist.");
            }

            if (results.Count > 0)
            {
                return ValidateOptionsResult.Fail(results);
            }

            return ValidateOptionsResult.Success;
        }
    }
}
