// Stand-in for Brimeto.Sdk.Interfaces.IListAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.Interfaces
{
    /// <summary>An attribute whose value is chosen from a list.</summary>
    public interface IListAttribute : IAttributeBase
    {
        new string Value { get; set; }
    }
}
