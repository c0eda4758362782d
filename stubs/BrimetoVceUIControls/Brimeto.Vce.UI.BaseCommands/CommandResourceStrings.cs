// Stand-in for the resource manager the host application's CommandBase gives its commands (CommandResourceManager): the
// command's own string resources, named after its class in its assembly. A name the resources do not hold (or resources
// that do not ship) gives null, as a string table's missing entry does.
using System;
using System.Globalization;
using System.Resources;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class CommandResourceStrings : ResourceManager
    {
        public CommandResourceStrings(Type commandType) : base(commandType) { }

        public override string GetString(string name, CultureInfo culture)
        {
            try
            {
                return base.GetString(name, culture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
