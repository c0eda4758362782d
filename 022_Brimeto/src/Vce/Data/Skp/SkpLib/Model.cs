using System;
using System.Collections.Generic;
using System.Text;
using Brimeto.Sdk.DiskIO;
using static Brimeto.Vce.Data.Skp.SkpExporterSettings;
using Brimeto.Vce.Data.Skp.SkpLib;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// A class representing the sketchup model.
    /// </summary>
    internal class Model : SKPObject
    {

        #region Private members
        /// <summary>
        /// A handle to a location
        /// </summary>
        private IntPtr pLocation;
        /// <summary>
        /// A flag that indicates whether or not the user has set the model coordinates.
        /// </summary>
        private bool coordSet = false;
        /// <summary>
        /// A flag that indicates whether or not the user provided model origin.
        /// </summary>
        private bool originSet = false;
        /// <summary>
        /// The user-assigned model attribute dictionary.
        /// </summary>
        private AttributeDictionary origin;
        /// <summary>
        /// Store the load status
        /// </summary>
        private SkpLoadStatus status;
        #endregion
        #region Accessor
        /// <summary>
        /// Flag for checking wether the coordinates were set.
        /// </summary>
        public bool CoordsSet
        {
            get
            {
                return coordSet;
            }
        }
        /// <summary>
        /// Flag for checking wether the origin was set.
        /// </summary>
        public bool OriginSet
        {
            get
            {
                return originSet;
            }
        }
        /// <summary>
        /// Get the load status
        /// </summary>
        public SkpLoadStatus LoadStatus
        {
            get { return status; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// An internal constructor to set handle during pointer-managing API calls
        /// </summary>
        /// <param name="model">The pointer to a model</param>
        internal Model(IntPtr model, SkpLoadStatus s)
        {
            m_Handle = model;
            status = s;
            this.pLocation = IntPtr.Zero;
        }
        /// <summary>
        /// The default constructor creates an empty sketchup model.
        /// </summary>
        public Model()
        {
            ModelAPI.Create(out this.m_Handle);
        }
        #endregion
        #region Accessors
        /// <summary>
        /// This function adds a material to a sketchup model.
        /// </summary>
        /// <param name="materials">A list of materials to import.</param>
        public void AddMaterials(Material[] materials)
        {
            List<IntPtr> materialHandles = new List<IntPtr>();
            for (int i = 0; i < materials.Length; i++)
            {
                if (materials[i].IsValid)
                {
                    materialHandles.Add(materials[i].Handle);
                }
            }

            if (materialHandles.Count > 0)
            {
                ModelAPI.AddMaterials(this.m_Handle, (uint)materialHandles.Count, materialHandles.ToArray());
            }
        }
        /// <summary>
        /// This function retrieves an array of materials from a sketchup model.
        /// </summary>
        /// <returns>An array of materials imported into the sketchup model.</returns>
        public Material[] GetMaterials()
        {
            uint count = 0;
            if (ModelAPI.GetNumMaterials(this.m_Handle, out count) == SketchupAPI.SketchupAPI.Success)
            {
                IntPtr[] handles = new IntPtr[(int)count];

                if (ModelAPI.GetMaterials(this.m_Handle, count, handles, out count) == SketchupAPI.SketchupAPI.Success)
                {
                    if (count > 0)
                    {
                        List<Material> materials = new List<Material>();
                        foreach (IntPtr handle in handles)
                        {
                            materials.Add(new Material(handle));
                        }
                        return materials.ToArray();
                    }
                }
            }
            return new Material[0];
        }
        /// <summary>
        /// This method adds a group of Scene objects to the model.
        /// </summary>
        /// <param name="scenes">The list of scene objects to add to the model</param>
        public void AddScenes(Scene[] scenes)
        {
            List<IntPtr> sceneHandles = new List<IntPtr>();
            for (int i = 0; i < scenes.Length; i++)
            {
                if (scenes[i].IsValid)
                {
                    sceneHandles.Add(scenes[i].Handle);
                }

            }
            if (sceneHandles.Count > 0)
            {
                ModelAPI.AddScenes(this.m_Handle, (uint)sceneHandles.Count, sceneHandles.ToArray());
            }
        }
        /// <summary>
        /// Adds a match photo scene to the model.
        /// </summary>
        /// <param name="label">The scene label.</param>
        /// <param name="camera">The scene camera.</param>
        /// <param name="texture">The path to the texture file.</param>
        /// <returns>A scene</returns>
        public Scene AddMatchPhotoScene(string label, Camera camera, string texture)
        {
            IntPtr p = IntPtr.Zero;
            ModelAPI.AddMatchPhotoScene(this.m_Handle, label, camera.Handle, texture, out p);
            return new Scene(p);
        }
        /// <summary>
        /// This method gets a list of all scenes in the model.
        /// </summary>
        /// <returns>An array of Scene objects representing the models scenes.</returns>
        public Scene[] GetScenes()
        {
            uint count = 0;
            if (ModelAPI.GetNumScenes(this.m_Handle, out count) == SketchupAPI.SketchupAPI.Success)
            {
                IntPtr[] sceneHandles = new IntPtr[count];
                if (ModelAPI.GetScenes(this.m_Handle, count, sceneHandles, out count) == SketchupAPI.SketchupAPI.Success)
                {
                    if (count > 0)
                    {
                        List<Scene> scenes = new List<Scene>();
                        {
                            foreach (IntPtr handle in sceneHandles)
                            {
                                scenes.Add(new Scene(handle));
                            }
                        }

                        return scenes.ToArray();
                    }
                }
            }
            return new Scene[0];
        }
        /// <summary>
        /// This method returns the root level component. The component must
        /// be released manually when done with a call to release the handle to
        /// sketchup.
        /// </summary>
        /// <returns>The root component.</returns>
        public Entities GetRootComponent()
        {
            if (this.m_Handle != IntPtr.Zero)
            {
                IntPtr rootEntity = IntPtr.Zero;
                if (ModelAPI.GetEntities(this.m_Handle, out rootEntity) == SketchupAPI.SketchupAPI.Success)
                {
                    return new Entities(rootEntity);
                }
            }

            return null;
        }
        /// <summary>
        /// This method adds a group of component definitions to the model.
        /// </summary>
        /// <param name="components">The component definitions to add.</param>
        public void AddComponentDefinitions(ComponentDefinition[] components)
        {
            List<IntPtr> componentHandles = new List<IntPtr>();

            for (int i = 0; i < components.Length; i++)
            {
                if (components[i].IsValid)
                {
                    componentHandles.Add(components[i].Handle);
                }

            }
            if (componentHandles.Count > 0)
            {
                ModelAPI.AddComponentDefinitions(this.m_Handle, (uint)componentHandles.Count, componentHandles.ToArray());
            }
        }
        /// <summary>
        /// This method returns all the component definitions that were
        /// imported into the model.
        /// </summary>
        /// <returns>An array of component definitions.</returns>
        public ComponentDefinition[] GetComponentDefinitions()
        {
            uint count = 0;
            if (ModelAPI.GetNumComponentDefinitions(this.m_Handle, out count) == SketchupAPI.SketchupAPI.Success)
            {
                IntPtr[] handles = new IntPtr[(int)count];

                if (ModelAPI.GetComponentDefinitions(this.m_Handle, count, handles, out count) == SketchupAPI.SketchupAPI.Success)
                {
                    if (count > 0)
                    {
                        List<ComponentDefinition> candidates = new List<ComponentDefinition>();
                        {
                            foreach (IntPtr handle in handles)
                            {
                                candidates.Add(new ComponentDefinition(handle));
                            }
                        }

                        return candidates.ToArray();
                    }
                }
            }
            return new ComponentDefinition[0];
        }
        /// <summary>
        /// This method returns the first component definition that matches the
        /// componentName input.
        /// </summary>
        /// <param name="componentName">The name of the component candidate to 
        /// retrieve</param>
        /// <returns>A component definition matching the input parameters.</returns>
        public ComponentDefinition FindComponentDefinition(string componentName)
        {
            ComponentDefinition[] components = GetComponentDefinitions();
            ComponentDefinition componentToFind = null;

            if (components.Length > 0)
            {
                foreach (ComponentDefinition component in components)
                {
                    if (String.Compare(component.Name, componentName, false) == 0)
                    {
                        componentToFind = component;
                    }
                    else
                    {
                        component.Dispose();
                    }
                }

                return componentToFind;

            }

            return null;
        }
        #endregion
        #region Exports
        /// <summary>
        /// This method saves a sketchup model. 
        /// </summary>
        /// <param name="szFilePath">The output file path.</param>
        /// <param name="version">The output version.</param>
        /// <returns>A flag indicating success.</returns>
        public bool SaveFile(string szFilePath, ModelVersion version)
        {
            bool retVal = false;
            if (this.m_Handle != IntPtr.Zero)
            {
                if (ModelAPI.SaveToFileWithVersion(this.m_Handle, Encoding.UTF8.GetBytes(szFilePath + "\0"), version) == SketchupAPI.SketchupAPI.Success)
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        #endregion
        #region Imports
        /// <summary>
        /// This function imports a sketchup model and returns the sketchup model.
        /// </summary>
        /// <param name="szFilePath">The input file path.</param>
        /// <returns>A sketchup model object.</returns>
        public static Model CreateModelFromFile(string szFilePath)
        {
            SkpLoadStatus loadStatus = SkpLoadStatus.SUModelLoadStatus_Success;

            IntPtr modelPtr;
            if (ModelAPI.CreateFromFileWithStatus(out modelPtr, Encoding.UTF8.GetBytes(szFilePath + "\0"), out loadStatus) == SketchupAPI.SketchupAPI.Success)
            {
                return new Model(modelPtr, loadStatus);
            }

            return null;
        }
        #endregion
        #region Other
        /// <summary>
        /// This method merges the co-planar faces in the model.
        /// </summary>
        /// <returns>A flag indicating success.</returns>
        public bool MergeCoplanarFaces()
        {
            return ModelAPI.MergeCoplanarFaces(this.m_Handle) == SketchupAPI.SketchupAPI.Success;
        }
        /// <summary>
        /// This method returns an array of layers from within the model.
        /// </summary>
        /// <returns>An array of layers.</returns>
        public Layer[] GetLayers()
        {
            uint count = 0;
            if (ModelAPI.GetNumLayers(this.m_Handle, out count) == SketchupAPI.SketchupAPI.Success)
            {

                IntPtr[] layerHandles = new IntPtr[(int)count];
                if (ModelAPI.GetLayers(this.m_Handle, count, layerHandles, out count) == SketchupAPI.SketchupAPI.Success)
                {
                    List<Layer> layers = new List<Layer>();
                    {
                        foreach (IntPtr handle in layerHandles)
                        {
                            layers.Add(new Layer(handle));
                        }
                    }

                    return layers.ToArray();
                }
            }

            return new Layer[0];
        }
        /// <summary>
        /// Brarerix method finds a layer within the model based on the input layer name.
        /// </summary>
        /// <param name="layerName">The name of the layer to find.</param>
        /// <returns>A Layer object or null.</returns>
        public Layer FindLayer(string layerName)
        {
            Layer[] modelLayers = GetLayers();
            Layer findLayer = null;
            if (modelLayers.Length > 0)
            {
                foreach (Layer layer in modelLayers)
                {
                    if (String.Compare(layerName, layer.Name, false) == 0)
                    {
                        findLayer = layer;
                    }

                }
            }

            return findLayer;

        }
        /// <summary>
        /// This method creates a layer within the model if it doesn't already exist.
        /// </summary>
        /// <param name="layerName">The name of the layer.</param>
        /// <returns>A newly created or found Layer object.</returns>
        public Layer CreateLayer(string layerName)
        {
            Layer layer = FindLayer(layerName);
            if (layer == null)
            {
                IntPtr layerHandle = IntPtr.Zero;
                if (LayerAPI.Create(out layerHandle) == SketchupAPI.SketchupAPI.Success)
                {
                    ModelAPI.AddLayers(this.m_Handle, 1, new IntPtr[] { layerHandle });
                    LayerAPI.SetName(layerHandle, layerName);
                    layer = new Layer(layerHandle);
                }
            }

            return layer;
        }
        /// <summary>
        /// This property returns the camera of the model.
        /// </summary>
        public Camera Camera
        {
            get
            {
                IntPtr cameraHandle = IntPtr.Zero;
                if (ModelAPI.GetCamera(this.m_Handle, out cameraHandle) == SketchupAPI.SketchupAPI.Success)
                {
                    return new Camera(cameraHandle);
                }

                return new Camera(IntPtr.Zero);
            }
        }
        /// <summary>
        /// This method sets the model latitude and longitude values. 
        /// </summary>
        /// <param name="lat">The model latitude.</param>
        /// <param name="lon">The model longitude.</param>
        /// <param name="alt">The model altitude.</param>
        /// <param name="yup">The model north flag.</param>
        /// <param name="geoCS">The model coordinate system flag.</param>
        /// <returns>A flag indicating success.</returns>
        public bool SetGeoReference(double lat, double lon, double alt, bool yup, bool geoCS)
        {
            bool retVal = false;
            if (this.m_Handle != IntPtr.Zero)
            {
                if (ModelAPI.SetGeoReference(this.m_Handle, lat, lon, alt, yup, geoCS) == SketchupAPI.SketchupAPI.Success)
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        /// <summary>
        /// This method gets the model latitude and longitude referenced by.
        /// </summary>
        /// <param name="lat">The model latitude.</param>
        /// <param name="lon">The model longitude.</param>
        /// <returns>A flag indicating success.</returns>
        public bool GetLocation(out double lat, out double lon)
        {
            double latitude = 0, longitude = 0;
            bool retVal = false;
            if (this.m_Handle != IntPtr.Zero)
            {
                if (ModelAPI.GetLocation(this.m_Handle, out this.pLocation) == SketchupAPI.SketchupAPI.Success || ModelAPI.GetLocation(this.m_Handle, out this.pLocation) == SketchupAPI.SketchupAPI.Error)
                {
                    if (ModelAPI.GetLocationLatLong(this.pLocation, out latitude, out longitude) == SketchupAPI.SketchupAPI.Success)
                    {
                        retVal = true;
                    }
                }
            }
            lat = latitude;
            lon = longitude;
            return retVal;
        }
        /// <summary>
        /// Sets the model location.
        /// </summary>
        /// <param name="lat">Latitude of location.</param>
        /// <param name="lon">Longitude of location.</param>
        /// <returns>Success if location is set.</returns>
        public bool SetLocation(double lat, double lon)
        {
            bool retVal = false;
            int get = 0;

            if (ModelAPI.GetLocation(this.m_Handle, out this.pLocation) != SketchupAPI.SketchupAPI.Success)
            {
                get = (int)SketchupAPI.SketchupAPI.Error;
            }
            if (get == 0 || ModelAPI.GetLocation(this.m_Handle, out this.pLocation) == SketchupAPI.SketchupAPI.Error)
            {
                if (ModelAPI.SetLocationLatLong(this.pLocation, lat, lon) == SketchupAPI.SketchupAPI.Success)
                {
                    retVal = true;
                }
            }



            return retVal;
        }
        /// <summary>
        /// This method sets the model origin relative to the world.
        /// </summary>
        /// <param name="X">The X origin</param>
        /// <param name="Y">The Y origin</param>
        /// <param name="Z">The Z origin</param>
        /// <returns>A flag indicating success.</returns>
        public bool SetOrigin(double X, double Y, double Z)
        {
            GetAttributeDictionary("VCE_CONVERSION");

            origin[SEModelOriginAttribute.XOrigin] = X;

            origin[SEModelOriginAttribute.YOrigin] = Y;

            origin[SEModelOriginAttribute.ZOrigin] = Z;



            this.originSet = true;

            return this.originSet;
        }
        /// <summary>
        /// This method gets the model origin.
        /// </summary>
        /// <param name="X">The X origin</param>
        /// <param name="Y">The Y origin</param>
        /// <param name="Z">The Z origin</param>
        /// <returns>A flag indicating success.</returns>
        public bool GetOrigin(out double X, out double Y, out double Z)
        {
            GetAttributeDictionary("VCE_CONVERSION");

            X = default(double);
            Y = default(double);
            Z = default(double);

            return origin.GetValue(SEModelOriginAttribute.YOrigin, ref Y)
                && origin.GetValue(SEModelOriginAttribute.XOrigin, ref X)
                && origin.GetValue(SEModelOriginAttribute.ZOrigin, ref Z);
        }
        /// <summary>
        /// A method used to set the model's attribute dictionary.
        /// </summary>
        /// <param name="name">The name of the atribute dictionary</param>
        public void GetAttributeDictionary(string name)
        {
            if (this.origin == null)
            {
                this.origin = new AttributeDictionary(this.m_Handle, name);
            }
        }
        #endregion
        /// <summary>
        /// Overriden dispose
        /// </summary>
        public override void Dispose()
        {
            if (m_Handle != IntPtr.Zero)
            {
                ModelAPI.Release(ref m_Handle);
            }
            this.m_Handle = IntPtr.Zero;
        }
    }
}
