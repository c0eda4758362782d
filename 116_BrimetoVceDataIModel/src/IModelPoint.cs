/*
 * Wraps one EC instance for a point together with an Is2D flag, which the constructor sets and the
 * property can change later.
 */
using Bentley.ECObjects.Instance;

namespace Brimeto.Vce.Data.IModel
{
        class IModelPoint
        {
            bool is2D;
            public IECInstance instance;

            public bool Is2D { get { return is2D; } set { is2D = value; } }

            public IModelPoint(IECInstance ecInstance, bool bIs2D)
            {
                instance = (IECInstance)ecInstance;
                Is2D = bIs2D;
            }

        }
}
