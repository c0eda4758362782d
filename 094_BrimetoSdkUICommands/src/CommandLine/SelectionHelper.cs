using System;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Picking one entity on the command line (as the offset-line command calls it).
    /// </summary>
    internal static class SelectionHelper
    {
        /// <summary>
        /// Asks for one entity until one the check accepts is picked.
        /// </summary>
        /// <returns>True once an entity was accepted; false when the prompt was given up.</returns>
        public static async Task<bool> SelectEntity(ICommandLineCommandPlatform platform, string prompt, bool supportEntityComponentSelection,
            bool autoSelect, CursorStyle cursor, bool includeTypeDescription, Func<ISnapIn, bool> isEntityValid)
        {
            var response = await platform.GetEntity(prompt,
                control =>
                {
                    control.SupportEntityComponentSelection = supportEntityComponentSelection;
                    control.AutoSelect = autoSelect;
                    control.CursorStyle = cursor;
                    control.IncludeTypeDescription = includeTypeDescription;
                },
                control => control.Entity != null && isEntityValid(control.Entity));

            return response.Status == PlatformResponseStatus.Value && response.Value != null;
        }
    }
}
