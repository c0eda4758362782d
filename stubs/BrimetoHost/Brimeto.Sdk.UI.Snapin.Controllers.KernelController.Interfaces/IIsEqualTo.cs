// Stand-in for Brimeto.Sdk.UI.Snapin.Controllers.KernelController.Interfaces.IIsEqualTo of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.UI.Snapin.Controllers.KernelController.Interfaces
{
    /// <summary>An object (such as a property attribute) that says whether another one of its kind holds the same settings.</summary>
    public interface IIsEqualTo
    {
        bool IsEqualTo(object other);
    }
}
