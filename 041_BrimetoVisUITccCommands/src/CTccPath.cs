using System.Text.RegularExpressions;

namespace Brimeto.Vis.UI.TccCommands
{
    using System;
    using System.Text.RegularExpressions;

    public class CTccPath
    {
        public static string Clean(string sFolderPath, bool bIsFolder)
        {
            if (String.IsNullOrEmpty(sFolderPath))
            {
                return sFolderPath;
            }

            string sCleanedPath = Regex.Replace(sFolderPath, @"[\\/]+", @"\");

            if (bIsFolder)
            {
                // Ensure that we're not already ending with the folder delimiter.
                if (!sCleanedPath.EndsWith(@"\"))
                {
                    sCleanedPath = sCleanedPath + @"\";
                }
            }
            else
            {
                sCleanedPath = sCleanedPath.TrimEnd(@"\/".ToCharArray());
            }

            return sCleanedPath;
        }

        public static string Combine(string sFolder, string sRelativePath)
        {
            if (String.IsNullOrEmpty(sRelativePath))
            {
                return Clean(sFolder, true);
            }

            // If we already found the relative path to start with a trailing delimiter, 
            // then ignore this duplicative character.
            sRelativePath = sRelativePath.TrimStart(@"\/".ToCharArray());

            // NOTE: Important to clean and add a delimiter onto the current folder name to 
            // ensure that any subsequent combination won't mess up.
            return Clean(sFolder, true) + sRelativePath;
        }
    }
}
