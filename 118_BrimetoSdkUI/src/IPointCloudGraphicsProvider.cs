/*
 * Creates an engine host from a point-cloud initializer.
 */
namespace Brimeto.Sdk.UI
{
    public interface IPointCloudGraphicsProvider
    {
        IEngineHost ProvideHost(PointCloudInitializer initializer);
    }
}
