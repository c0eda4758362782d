/*
 * Wraps one EC instance for a station equation and holds no other data.
 */
using Bentley.ECObjects.Instance;

namespace Brimeto.Vce.Data.IModel
{
    class IModelStationEquation
    {
        public IECInstance instance;


        public IModelStationEquation(IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }
    }
}
