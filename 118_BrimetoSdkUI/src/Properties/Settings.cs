/*
 * An empty internal settings class that has only a public parameterless constructor.
 */
namespace Brimeto.Sdk.UI.Properties {
    internal sealed class Settings {
        
        public Settings() {
        }
    }
}
