/*
 * Checks an options object's FilePath during options validation, collecting each problem and
 * returning them all in one failed result, or success when none are found.
 */
using System.Collections.Generic;
using System.IO;

using Brimeto.Sdk.ConfigurationInterfaces;

using Microsoft.Extensions.Options;

namespace Brimeto.Sdk.ConfigurationValidations
{
    public class FileValidation<TConfigureAFile> : IValidateOptions<TConfigureAFile> where TConfigureAFile : class, IConfigureAFile
    {
        public ValidateOptionsResult Validate(string name, TConfigureAFile options)
        {
            var results = new List<string>();

            // A null or empty path also fails File.Exists below, giving two messages for one
            // missing setting.
            if (string.IsNullOrEmpty(options.FilePath))
            {
                results.Add(nameof(options.FilePath) + " has not been set for options " + name + ": '" + options + "'.");
            }

            if (!File.Exists(options.FilePath))
            {
                results.Add("File '" + (nameof(options.FilePath)) + ":" + options.FilePath + "' does not exist.");
            }

            if (results.Count > 0)
            {
                return ValidateOptionsResult.Fail(results);
            }

            return ValidateOptionsResult.Success;
        }
    }
}
