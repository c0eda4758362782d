// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.MSIConst of the host application's SDK: the node and attribute names of the material library file.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>The node and attribute names of the material library file, and the option names it is read with.</summary>
    public static class MSIConst
    {
        public const string MaterialsNode = "Materials";
        public const string LayerMapsNode = "LayerMaps";
        public const string ListOfMapsNode = "ListOfMaps";
        public const string LayerNode = "Layer";
        public const string LayerRefNode = "LayerRef";
        public const string EarthenMaterialNode = "EarthenMaterial";
        public const string MiscMaterialNode = "MiscMaterial";
        public const string SI_Area = "SIArea";
        public const string SI_Linear = "SILinear";
        public const string SI_CrossSection = "SICrossSection";
        public const string SI_Count = "SICount";
        public const string SI_Material = "SIMaterial";
        public const string NameAttribute = "name";
        public const string ColorAttribute = "color";
        public const string CostAttribute = "cost";
        public const string CostTypeAttribute = "costType";
        public const string BulkageAttribute = "bulkage";
        public const string ShrinkageAttribute = "shrinkage";
        public const string DensityAttribute = "density";
        public const string TextureAttribute = "texture";
        public const string HorizontalSizeAttribute = "horizontalSize";
        public const string VerticalSizeAttribute = "verticalSize";
        public const string VolumeUnitsAttribute = "volumeUnits";
        public const string MaterialUnitsAttribute = "units";
        public const string MaterialXAreaUnitsAttribute = "xAreaUnits";
        public const string MaterialCrossArea = "crossArea";
        public const string UserUnitNameAttribute = "userUnit";
        public const string UnitConversionAttribute = "unitConversion";
        public const string ThickessParameter = "thickness";
        public const string UserCat = "userCategory";
        public const string SubAttribute = "subgrade";
        public const string ProjectLayerAttribute = "projectLayer";
        public const string UserFileAttribute = "userFile";
        public const string UserLayerAttribute = "userLayer";
        public const string LineStyleAttrib = "lineStyle";
        public const string SurfaceLayerAttribute = "surface";
        public const string LayerHasSubgradeAttribute = "hasSubgrade";
        public const string TakeoffLayerMaterialAttrib = "siCategory";
        public const string TakeoffLayerMaterialType = "siName";
        public const string CopyTexturesOption = "MSILibrary.CopyTextures";
    }
}
