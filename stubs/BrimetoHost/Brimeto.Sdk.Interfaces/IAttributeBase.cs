// Stand-in for Brimeto.Sdk.Interfaces.IAttributeBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.Interfaces
{
    /// <summary>An attribute of a feature code: a name and a value.</summary>
    public interface IAttributeBase
    {
        string Name { get; }
        string GetFormattedValue();
    }
}
