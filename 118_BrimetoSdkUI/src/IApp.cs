/*
 * Entry-point contract: an application object started by calling Run.
 */
namespace Brimeto.Sdk.UI
{
    public interface IApp
    {
        void Run();
    }
}
