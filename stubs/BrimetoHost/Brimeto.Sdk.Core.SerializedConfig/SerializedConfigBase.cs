// Stand-in for Brimeto.Sdk.Core.SerializedConfig.SerializedConfigBase of the host application's SDK: the base of a set of
// settings kept as typed values (ConfigValue<T>); a settings panel (UcSerializedConfig) is built on one.
namespace Brimeto.Sdk.Core.SerializedConfig
{
    public abstract class SerializedConfigBase
    {
    }
}
