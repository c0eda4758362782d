// The takeoff project settings command; its callers only name its type when they open it through the host's command
// processor by its key.
namespace Takeoff.UI
{
    public class TakeoffProjectSettings
    {
    }
}
