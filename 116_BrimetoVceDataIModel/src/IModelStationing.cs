/*
 * Wraps one EC instance for a stationing and collects its station equations in a public list that
 * starts empty and keeps the order callers add them.
 */
using System.Collections.Generic;

using Bentley.ECObjects.Instance;

namespace Brimeto.Vce.Data.IModel
{
    //*****************************************************************************
    class IModelStationing
    {
        public List<IModelStationEquation> StationEquations = new List<IModelStationEquation>();
        public IECInstance instance;

        public IModelStationing(IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }



    }
}
