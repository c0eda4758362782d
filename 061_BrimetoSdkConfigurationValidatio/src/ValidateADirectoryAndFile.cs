/*
 * Validates options that carry both a file path and a directory path, applying the same two checks
 * to each path as the single-path validators: first that it is set, then that it exists. All
 * messages go into one list, so one failed result can report the problems of both paths.
 */
using System.Collections.Generic;
using System.IO;

using Brimeto.Sdk.ConfigurationInterfaces;

using Microsoft.Extensions.Options;

namespace Brimeto.Sdk.ConfigurationValidations
{
    public class ValidateADirectoryAndFile : IValidateOptions<IConfigureADirectoryAndFile>
    {
        public ValidateOptionsResult Validate(string name, IConfigureADirectoryAndFile options)
        {
            var results = new List<string>();

            if (string.IsNullOrEmpty(options.FilePath))
            {
                results.Add(nameof(options.FilePath) + " has not been set for options " + name + ": '" + options + "'.");
            }

            // An unset FilePath also fails here, so it yields two messages.
            if (!File.Exists(options.FilePath))
            {
                results.Add("File '" + (nameof(options.FilePath)) + ":" + options.FilePath + "' does not exist.");
            }

            if (string.IsNullOrEmpty(options.DirectoryPath))
            {
                results.Add(nameof(options.DirectoryPath) + " has not been set for options " + name + ": '" + options + "'.");
            }

            if (!Directory.Exists(options.DirectoryPath))
            {
                results.Add("Directory '" + (nameof(options.DirectoryPath)) + ":" + options.DirectoryPath + "' does not exist.");
            }

            // Succeeds only when all four checks passed; any single message fails the whole
            // result.
            if (results.Count > 0)
            {
                return ValidateOptionsResult.Fail(results);
            }

            return ValidateOptionsResult.Success;
        }
    }
}
