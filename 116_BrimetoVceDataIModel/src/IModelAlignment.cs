/*
 * Wraps one EC instance for an alignment and links it to related objects: its active and alternate
 * profiles, stationing, snap-ins, and an optional original and base alignment. Every link starts
 * empty or null and is set through plain properties after construction, so readers must allow for
 * null.
 */
using System.Collections.Generic;
using Brimeto.Vce.ForeignCad.DesignProject;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Construction;
using Bentley.ECObjects.Instance;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.IModel
{
    //*****************************************************************************
    class IModelAlignment
    {
        public List<ISnapIn> SnapIns = new List<ISnapIn>( );
        public List<IModelProfile> AlternateProfiles = new List<IModelProfile>();
        /// <summary>
        /// Public field set only by the constructor; none of the properties below read or change
        /// it.
        /// </summary>
        public IECInstance instance;

        IModelProfile activeProfile = null;
        IModelStationing stationing = null;
        /// <summary>
        /// Both flags start false and change only through the Redundant and CorridorComponent
        /// setters.
        /// </summary>
        bool bRedundant = false;
        bool bCorrdorComponent = false;
        /// <summary>
        /// These can point at other wrappers, and nothing checks that a link is not this object
        /// itself.
        /// </summary>
        IModelAlignment original = null;
        IModelAlignment baseAlignment = null;

        public IModelProfile ActiveProfile { get { return activeProfile; } set { activeProfile = value; } }
        public IModelStationing Stationing { get { return stationing; } set { stationing = value; } }
        public bool Redundant { get { return bRedundant; } set { bRedundant = value; } }
        public bool CorridorComponent { get { return bCorrdorComponent; } set { bCorrdorComponent = value; } }
        public IModelAlignment Original { get { return original; } set { original = value; } }
        public IModelAlignment BaseAlignment { get { return baseAlignment; } set { baseAlignment = value; } }

        public IModelAlignment(IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }

    }
}
