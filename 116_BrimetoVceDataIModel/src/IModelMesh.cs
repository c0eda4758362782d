/*
 * Wraps EC instances for meshes, corridor surfaces and surface ranges, each paired with lists of
 * related data: polyfaces, surface lines, related object ids and, for corridor surfaces, ranges.
 * IModelCorridorSurface derives from IModelMesh, so it shares the mesh lists, model, alignment and
 * QueryIsClosed and adds SurfaceRanges.
 */
using System.Collections.Generic;
using Brimeto.Vce.ForeignCad.DesignProject;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Construction;
using Bentley.ECObjects.Instance;
using Brimeto.Vce.Gem;
using Brimeto.Vce.ForeignCad;

namespace Brimeto.Vce.Data.IModel
{
    //*****************************************************************************
    class IModelMesh
    {
        public List<Poly3D> PolyEntities = new List<Poly3D>();
        public List<IModelCorridorSurfaceLine> SurfaceLines = new List<IModelCorridorSurfaceLine>();
        public IECInstance instance;
        public List<uint> RelatedObjects = new List<uint>();

        Model3D model = null;

        public Model3D Model { get { return model; } set { model = value; } }
        IModelAlignment alignment = null;
        public IModelAlignment Alignment { get { return alignment; } set { alignment = value; } }

        //*****************************************************************************
        public bool QueryIsClosed(out bool Warning)
        {
            // Any exception from the property lookup or the cast to bool is swallowed by the empty
            // catch and turned into the false result below.
            try
            {
                Warning = (bool)instance[PropertyNames.Is_Automatically_Generated].NativeValue;
                // True means only that the value was read; the value itself is in Warning.
                return true;
            }
            catch { }
            // An out parameter must be assigned on every path, so a failed read sets Warning to
            // false before returning false.
            Warning = false;
            return false;
        }

        public IModelMesh(IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }
    }

    class IModelCorridorSurfaceRange
    {
        public List<IModelCorridorSurfaceLine> SurfaceLines = new List<IModelCorridorSurfaceLine>();
        public IECInstance instance;

        public IModelCorridorSurfaceRange(Bentley.ECObjects.Instance.IECInstance ecInstance)
        {
            instance = (IECInstance)ecInstance;
        }
    }

    class IModelCorridorSurface : IModelMesh
    {
        public List<IModelCorridorSurfaceRange> SurfaceRanges = new List<IModelCorridorSurfaceRange>();
        public IModelCorridorSurface(IECInstance ecInstance) : base(ecInstance) { }

        public static class SurfaceSourceType
        {
            /// <summary>
            /// A const alias of CorridorSurfaceSource.SurfaceMesh, so it follows whatever value
            /// that enum member has.
            /// </summary>
            public const IModelImporter.CorridorSurfaceSource Native = IModelImporter.CorridorSurfaceSource.SurfaceMesh;
        }
    }
}
