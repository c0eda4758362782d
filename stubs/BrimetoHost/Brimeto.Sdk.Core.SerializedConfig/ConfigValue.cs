// Stand-in for a typed setting of the host application's serialized settings (Brimeto.Sdk.Core.SerializedConfig): one value
// of a SerializedConfigBase, read and changed by the settings panel. It starts at the type's default (nothing is read from a
// file).
namespace Brimeto.Sdk.Core.SerializedConfig
{
    public class ConfigValue<T>
    {
        public T Value { get; set; }
    }
}
