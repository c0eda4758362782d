/*
 * Wraps one EC instance for a profile, with its snap-ins and a link back to one alignment.
 */
using System.Collections.Generic;

using Bentley.ECObjects.Instance;

using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.IModel
{
    //*****************************************************************************
    class IModelProfile
    {
        public List<ISnapIn> SnapIns = new List<ISnapIn>();
        public IECInstance instance;
        /// <summary>
        /// Starts null, and nothing keeps it in step with that alignment's ActiveProfile or
        /// AlternateProfiles.
        /// </summary>
        IModelAlignment alignment = null;

        public IModelAlignment Alignment { get { return alignment; } set { alignment = value; } }

        public IModelProfile(IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }


    }
}
