// Stand-in for Bentley.EC.Plugin.ECPluginIdentifier of the EC plug-in framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Plugin
{
    public class ECPluginIdentifier
    {
        public ECPluginIdentifier(string id, string displayLabel)
        {
            ID = id;
            DisplayLabel = displayLabel;
        }

        public string ID { get; private set; }
        public string DisplayLabel { get; private set; }
    }
}
