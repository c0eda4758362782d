/*
 * Covariant factory: an IFactory<Derived> can be used where an IFactory<Base> is expected.
 */
namespace Brimeto.ExternalService.Core
{
    public interface IFactory<out T>
    {
        T Create();
    }
}
