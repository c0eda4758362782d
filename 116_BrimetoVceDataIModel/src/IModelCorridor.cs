/*
 * Holds wrappers for a corridor and two kinds of corridor line, each built around the EC instance
 * passed to its constructor. A corridor gathers its alignments through AddEntity and keeps its
 * surface meshes and lines in public lists, and it may name one alignment as MainEntity. Each line
 * type may link back to one alignment through LinearEntity.
 */
using System.Collections.Generic;

using Brimeto.Vce.ForeignCad.DesignProject;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Construction;

using Bentley.ECObjects.Instance;

namespace Brimeto.Vce.Data.IModel
{
    //*****************************************************************************
    class IModelCorridor
    {
        public IECInstance instance;

        public List<IModelAlignment> Entities = new List<IModelAlignment>();
        public List<IModelMesh> CorridorSurfaces = new List<IModelMesh>();
        public List<IModelCorridorLine> CorridorLines = new List<IModelCorridorLine>();

        /// <summary>
        /// AddEntity does not set this; callers assign it on their own, and nothing checks that it
        /// is also in Entities.
        /// </summary>
        IModelAlignment mainEntity;
        public IModelAlignment MainEntity { get { return mainEntity; } set { mainEntity = value; } }



        public IModelCorridor(IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }

        /// <summary>
        /// Appends with no null or duplicate check, so adding the same alignment twice lists it
        /// twice.
        /// </summary>
        public void AddEntity(IModelAlignment entity)
        {
            Entities.Add(entity);
        }
    }

    //*****************************************************************************
    class IModelCorridorSurfaceLine
    {
        public Bentley.ECObjects.Instance.IECInstance instance;


        /// <summary>
        /// Starts null until a caller assigns the alignment this surface line follows.
        /// </summary>
        IModelAlignment linearEntity = null;


        public IModelAlignment LinearEntity { get { return linearEntity; } set { linearEntity = value; } }

        public IModelCorridorSurfaceLine(Bentley.ECObjects.Instance.IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }

    }

    //*****************************************************************************
    class IModelCorridorLine
    {
        public Bentley.ECObjects.Instance.IECInstance instance;

        IModelAlignment linearEntity = null;

        public IModelAlignment LinearEntity { get { return linearEntity; } set { linearEntity = value; } }

        public IModelCorridorLine(Bentley.ECObjects.Instance.IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }
    }
}
