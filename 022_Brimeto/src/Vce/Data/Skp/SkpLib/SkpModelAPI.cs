using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// The numbers are passed to SaveToFileWithVersion unchanged, so they must match the native
    /// version values.
    /// </summary>
    public enum ModelVersion
    {
        /// <summary> Allows 2020 users to open the model. </summary>
        SU2020 = 13,
        /// <summary> This gives the default model behavior. This will track
        /// and change with released API version. Use the specific SUModelVersion
        /// values to get consistent behavior across different versions of the SDK. </summary>
        Current = 14,
        /// <summary> The exporter's settings name the versions it offers by these names. </summary>
        Version20 = SU2020,
        Version18 = Current,

    }

    //enum for units. Should match API
    internal enum ModelUnits
    {
        /// <summary>
        /// Units are cast straight from the native integer, so this order must not change.
        /// </summary>
        Inches = 0,
        Feet,
        Millimeters,
        Centimeters,
        Meters
    }

    //SU value type enum. Should match API
    public enum SkpTypedValueType
    {
        /// <summary>
        /// Numbering follows the native typed value enum; a reordered entry would make
        /// GetTypeTypedValue report the wrong type.
        /// </summary>
        SUTypedValueType_Empty = 0,     ///< The value has not been set yet
        SUTypedValueType_Byte,          ///< A single unsigned byte ( 1 byte )
        SUTypedValueType_Short,         ///< A single signed short ( 2 bytes )
        SUTypedValueType_Int32,           ///< A single signed integer ( 4 bytes )
        SUTypedValueType_Float,         ///< A single precision floating point number ( 4 bytes )
        SUTypedValueType_Double,        ///< A double precision floating point number ( 8 bytes )
        SUTypedValueType_Bool,          ///< A boolean ( true | false ) ( 1 byte )
        SUTypedValueType_Color,         ///< Color with 4 unsigned bytes storing red, green, blue and alpha ( 4 bytes )
        SUTypedValueType_Time,          ///< Timestamp
        SUTypedValueType_String,        ///< Unicode string
        SUTypedValueType_Vector3D,      ///< A 3D vector with x,y,z double components ( 24 bytes )
        SUTypedValueType_Array,         ///< An array of SUTypedValue
    };

    /// <summary>
    /// Functions that take a count and an array expect the array to hold at least that many slots;
    /// the out size tells how many were filled.
    /// </summary>
    internal static class ModelAPI
    {

        // Attribute methods
       
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetAttributeDictionary", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetAttributeDictionary(IntPtr model, string tmp, out IntPtr entities);
        /// <summary>
        /// The dictionary handle comes from GetAttributeDictionary; the key is marshalled as an
        /// ANSI string by default.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUAttributeDictionarySetValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetValueAttributeDictionary(IntPtr entities, string tmp, IntPtr value);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUAttributeDictionaryGetValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetValueAttributeDictionary(IntPtr entities, string tmp, out IntPtr value);

        //Value methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTypedValueCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateTypedValue(out IntPtr value);
        /// <summary>
        /// Typed values made by CreateTypedValue must be released here once no longer needed.
        /// </summary>
        public static SkpResult ReleaseTypedValue(IntPtr value)
        {
            return ReleaseTypedValueNative(ref value);
        }
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTypedValueRelease", CallingConvention = CallingConvention.Cdecl)]
        private static extern SkpResult ReleaseTypedValueNative(ref IntPtr value);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTypedValueGetType", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTypeTypedValue(IntPtr value, out SkpTypedValueType type);
        /// <summary>
        /// Check the type with GetTypeTypedValue before reading a double; a value of another type
        /// makes the get call fail.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTypedValueSetDouble", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetTypedValueDouble(IntPtr value, double tmpValue);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTypedValueGetDouble", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTypedValueDouble(IntPtr value, out double tmpValue);

        //Location methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetLocation", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetLocation(IntPtr model, out IntPtr location);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SULocationGetLatLong", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetLocationLatLong(IntPtr location, out double lat, out double lon);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SULocationSetLatLong", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetLocationLatLong(IntPtr location, double lat, double lon);

        //Model methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out IntPtr tmp_model);
        /// <summary>
        /// This overload marshals the path as an ANSI string, so characters outside the system code
        /// page are lost.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelCreateFromFileWithStatus", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateFromFileWithStatus(out IntPtr tmp_model, string buffer, out SkpLoadStatus status);

        /// <summary>
        /// Same entry point taking the path as bytes, which lets callers pass a null-terminated
        /// UTF-8 path.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelCreateFromFileWithStatus", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateFromFileWithStatus(out IntPtr tmp_model, byte[] buffer , out SkpLoadStatus status);

        /// <summary>
        /// The buffer is the file path as null-terminated bytes, not the file contents.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelCreateFromFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateFromFile(out IntPtr tmp_model, byte[] buffer);

        /// <summary>
        /// The handle is passed by reference so the native side can clear it after release.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref IntPtr tmp_model);
        /// <summary>
        /// The path buffer must end with a zero byte; the native side reads up to it.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelSaveToFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SaveToFile(IntPtr tmp_model, byte[] buffer);
        /// <summary>
        /// Passing SU2020 writes a file that 2020 can open; Current follows whatever SDK is loaded.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelSaveToFileWithVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SaveToFileWithVersion(IntPtr model,
                                                            byte[] buffer,
                                                            ModelVersion version);

        /// <summary>
        /// The result is cast to ModelUnits, so a value past Meters would not map to a named
        /// member.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetUnits", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetUnits(IntPtr model, out ModelUnits units);


        /// <summary>
        /// Native bool here is marshalled as a 4-byte value by default.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelSetGeoReference", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetGeoReference(IntPtr tmp_model, double minx, double miny, double maxy, bool flipasix, bool y_up);

        //Entity methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetEntities", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetEntities(IntPtr tmp_model, out IntPtr tmp_entity_list);

        //Component definition methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelAddComponentDefinitions", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddComponentDefinitions(IntPtr tmp_model, uint count, IntPtr[] component_definitions);

        /// <summary>
        /// Call this first to size the array passed to GetComponentDefinitions.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetNumComponentDefinitions", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumComponentDefinitions(IntPtr tmp_model, out uint tmp_count);

        /// <summary>
        /// The returned definitions belong to the model; do not release them individually.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetComponentDefinitions", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetComponentDefinitions(IntPtr tmp_model, uint tmp_count, IntPtr[] tmp_component_definitions, out uint tmp_size);
        // Layer methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetNumLayers", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumLayers(IntPtr tmp_model, out uint tmp_count);

        // The size parameter is the number of layers in the array (the number of layers the user is requesting the model fill the array with)
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetLayers", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetLayers(IntPtr tmp_model, uint tmp_count, IntPtr[] tmp_layers, out uint tmp_size);

        // The count parameter tells the model the number of layers in the layers array.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelAddLayers", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddLayers(IntPtr tmp_model, uint tmp_count, IntPtr[] tmp_layers);

        // Material methods
        // Get the number of materials in this model.
        // count - A pointer to a variable to receive the materials count.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetNumMaterials", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumMaterials(IntPtr tmp_model, out uint tmp_count);

        // Retrieve material objects contained in this model.
        // It will fill the array with the user requested number of materials and will not exceed the number of materials in the model.
        // Call GetNumMaterials to get the number of materials in the model.
        // count - The number of materials the user would like to retrieve.
        // materialsPtr - An array to be filled with materials.
        // fetchedPtr - A pointer to a variable to receive the number of materials fetched.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetMaterials", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetMaterials(IntPtr tmp_model, uint tmp_count, IntPtr[] tmp_material, out uint tmp_size);

        // The count parameter is used to determine the number of materials in the materialsPtr array.
        // materialsPtr - A materials array to add to the model.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelAddMaterials", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddMaterials(IntPtr tmp_model, uint tmp_count, IntPtr[] tmp_material);

        // Merges all coplanar planar faces in the model into the largest outer faces.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelMergeCoplanarFaces", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult MergeCoplanarFaces(IntPtr tmp_model);

        // Scene methods

        // Get the number of animation scenes in this model.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetNumScenes", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumScenes(IntPtr tmp_model, out uint tmp_count);

        // Retrieve animation scene objects contained in this model. Must not exceed the number of scenes
        // in the model. The model will retain ownership of the returned scene objects.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetScenes", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetScenes(IntPtr tmp_model, uint tmp_count, IntPtr[] tmp_scenes, out uint tmp_size);

        // Add the input scenes to an animation scene collection in the model.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelAddScenes", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddScenes(IntPtr tmp_model, uint tmp_count, IntPtr[] tmp_scene);

        // Add a special match photo scene to the model given the path to an image and its camera.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelAddMatchPhotoScene", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddMatchPhotoScene(IntPtr tmp_model, string imagePath, IntPtr camera, string name, out IntPtr scene);

        // Camera methods

        // Retrieve the active camera for the model instance.
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUModelGetCamera", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetCamera(IntPtr tmp_model, out IntPtr tmp_camera);
    }

}
