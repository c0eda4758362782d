/*
 * Empty base class from which the observation extras model derives.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class BasePropertyModel
    {
    }
}
