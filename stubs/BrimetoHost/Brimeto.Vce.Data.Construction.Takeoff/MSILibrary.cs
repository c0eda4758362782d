// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.MSILibrary of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Globalization;
using System.Xml;

namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>The material and site improvement library: an XML file whose root holds one node per section
    /// (takeoff, site improvements, subgrade materials), each section holding category nodes (named by their name attribute)
    /// that hold the materials.</summary>
    public class MSILibrary
    {
        /// <summary>The XML document whose elements are library nodes.</summary>
        private class LibraryDocument : XmlDocument
        {
            public override XmlElement CreateElement(string prefix, string localName, string namespaceURI) => new NodeX(prefix, localName, namespaceURI, this);
        }

        private const string RootNode = "MSILibrary";
        private const string UnitsAttribute = "units";
        /// <summary>The attribute a takeoff layer's site improvement category is kept in.</summary>
        protected const string MSSSAttr_UCat = MSIConst.TakeoffLayerMaterialType;

        private string fileName;

        public MSILibrary(string fileName) { this.fileName = fileName; }

        /// <summary>The loaded library (null until loaded or created).</summary>
        public XmlDocument Document { get; private set; }

        /// <summary>Why the library could not be loaded ("" when it was).</summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        /// <summary>The name of the earthen materials' category.</summary>
        public static string EarthenCategoryString => "Earthen";

        /// <summary>Loads the library file; when it can't be read, a blank library is made and false returned.</summary>
        public bool LoadLibrary()
        {
            ErrorMessage = string.Empty;
            try
            {
                var doc = new LibraryDocument();
                doc.Load(fileName);
                if (doc.DocumentElement == null || doc.DocumentElement.Name != RootNode)
                    throw new XmlException("not a material library");
                Document = doc;
                return true;
            }
            catch (Exception e) when (e is System.IO.IOException || e is XmlException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                ErrorMessage = e.Message;
                CreateBlank(null);
                return false;
            }
        }

        /// <summary>Makes a blank library with its sections, in the given units (null: none named).</summary>
        public void CreateBlank(Brimeto.Vce.Core.UnitServices.LinearUnits units)
        {
            var doc = new LibraryDocument();
            var root = doc.AppendChild(doc.CreateElement(RootNode));
            if (units != null)
            {
                var attribute = doc.CreateAttribute(UnitsAttribute);
                attribute.Value = units.ToString();
                root.Attributes.Append(attribute);
            }
            foreach (MSIType type in new[] { MSIType.Takeoff, MSIType.Site, MSIType.Subgrade })
                root.AppendChild(doc.CreateElement(SectionName(type)));
            Document = doc;
        }

        /// <summary>Writes the library to its file.</summary>
        public void Save()
        {
            Document?.Save(fileName);
        }

        private static string SectionName(MSIType type)
        {
            switch (type)
            {
                case MSIType.Site:
                case MSIType.SiteImprovement:
                    return "SiteImprovements";
                case MSIType.Subgrade:
                case MSIType.Native:
                    return "Subgrades";
                default:
                    return "Takeoff";
            }
        }

        /// <summary>The section node of the given type (null when the library has none).</summary>
        public XmlNode FindType(MSIType type)
        {
            XmlNode root = Document?.DocumentElement;
            if (root == null)
                return null;
            string name = SectionName(type);
            foreach (XmlNode child in root.ChildNodes)
                if (child.Name == name)
                    return child;
            return null;
        }

        /// <summary>The section node of the given type, added when missing.</summary>
        public XmlNode GetRootType(MSIType type)
        {
            XmlNode node = FindType(type);
            if (node == null && Document?.DocumentElement != null)
                node = Document.DocumentElement.AppendChild(Document.CreateElement(SectionName(type)));
            return node;
        }

        /// <summary>The category node of the given name under a section (null when missing).</summary>
        public XmlNode FindCategory(XmlNode root, string category)
        {
            if (root == null)
                return null;
            foreach (XmlNode child in root.ChildNodes)
                if (string.Equals(Get(child, MSIConst.NameAttribute), category, StringComparison.OrdinalIgnoreCase))
                    return child;
            return null;
        }

        private XmlNode ProvideCategory(XmlNode root, string category)
        {
            XmlNode node = FindCategory(root, category);
            if (node == null && root != null)
            {
                node = root.AppendChild(Document.CreateElement("Category"));
                SetAttribute(node, MSIConst.NameAttribute, category);
            }
            return node;
        }

        /// <summary>The earthen materials' category node (null when missing).</summary>
        public XmlNode FindEarthen() => FindCategory(FindType(MSIType.Native), EarthenCategoryString);

        /// <summary>True when the category is the earthen one (or none).</summary>
        public bool IsEarthen(string userCategory) => string.IsNullOrEmpty(userCategory) || string.Equals(userCategory, EarthenCategoryString, StringComparison.OrdinalIgnoreCase);

        /// <summary>The category a material is listed under: the earthen category when it names none.</summary>
        public static string FromEarthen(string userCategory) => string.IsNullOrEmpty(userCategory) ? EarthenCategoryString : userCategory;

        /// <summary>The node of a material or site improvement by its category and name (null when missing).</summary>
        public XmlNode FindMaterialNode(string userCategory, string name)
        {
            foreach (MSIType type in new[] { MSIType.Native, MSIType.SiteImprovement })
            {
                XmlNode category = FindCategory(FindType(type), FromEarthen(userCategory));
                if (category == null)
                    continue;
                foreach (XmlNode child in category.ChildNodes)
                    if (Get(child, MSIConst.NameAttribute) == name)
                        return child;
            }
            return null;
        }

        /// <summary>Writes a construction material into the subgrade section (replacing one of the same category and name).</summary>
        public void WriteMaterial(Brimeto.Vce.Data.Construction.Materials.MaterialBase material)
        {
            if (material == null || Document == null)
                return;
            var earthen = material as Brimeto.Vce.Data.Construction.Materials.EarthenMaterial;
            XmlNode node = ReplaceNode(MSIType.Subgrade, earthen != null ? EarthenCategoryString : FromEarthen(material.UserCategory), material.Name,
                earthen != null ? MSIConst.EarthenMaterialNode : MSIConst.MiscMaterialNode);
            WriteCommon(node, material);
            if (earthen != null)
            {
                SetAttribute(node, MSIConst.BulkageAttribute, earthen.Bulkage.ToString("R", CultureInfo.InvariantCulture));
                SetAttribute(node, MSIConst.ShrinkageAttribute, earthen.Shrinkage.ToString("R", CultureInfo.InvariantCulture));
                SetAttribute(node, MSIConst.DensityAttribute, earthen.Density.ToString("R", CultureInfo.InvariantCulture));
                SetAttribute(node, MSIConst.VolumeUnitsAttribute, earthen.VolType.ToString());
            }
            if (material is Brimeto.Vce.Data.Construction.Materials.MiscMaterial misc)
            {
                SetAttribute(node, MSIConst.UserUnitNameAttribute, misc.UserUnitName ?? string.Empty);
                SetAttribute(node, MSIConst.UnitConversionAttribute, misc.UnitConversionFactor.ToString("R", CultureInfo.InvariantCulture));
                SetAttribute(node, MSIConst.CostTypeAttribute, misc.CostType.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Writes a site improvement material into the site improvement section.</summary>
        public void WriteSiteImprovement(Brimeto.Vce.Data.Construction.Materials.MaterialBase material)
        {
            if (material == null || Document == null)
                return;
            string nodeName = material is Brimeto.Vce.Data.Construction.Materials.MiscArea ? MSIConst.SI_Area
                : material is Brimeto.Vce.Data.Construction.Materials.MiscLinearWithCrossSectionArea ? MSIConst.SI_CrossSection
                : material is Brimeto.Vce.Data.Construction.Materials.MiscLinear ? MSIConst.SI_Linear
                : material is Brimeto.Vce.Data.Construction.Materials.MiscCount ? MSIConst.SI_Count : MSIConst.SI_Material;
            XmlNode node = ReplaceNode(MSIType.SiteImprovement, material.UserCategory, material.Name, nodeName);
            WriteCommon(node, material);
            switch (material)
            {
                case Brimeto.Vce.Data.Construction.Materials.MiscArea area:
                    SetAttribute(node, MSIConst.MaterialUnitsAttribute, area.AreaType.ToString());
                    foreach (var layer in area.MaterialLayers ?? new Brimeto.Vce.Data.Construction.Materials.MiscAreaMaterialLayer[0])
                    {
                        XmlNode child = node.AppendChild(Document.CreateElement(MSIConst.LayerNode));
                        SetAttribute(child, MSIConst.ThickessParameter, layer.Name ?? string.Empty);
                        SetAttribute(child, MSIConst.CostAttribute, layer.Depth.ToString("R", CultureInfo.InvariantCulture));
                        WriteMaterialReference(child, material, layer.Material);
                    }
                    break;
                case Brimeto.Vce.Data.Construction.Materials.MiscLinearWithCrossSectionArea cross:
                    SetAttribute(node, MSIConst.MaterialUnitsAttribute, cross.LinearType.ToString());
                    SetAttribute(node, MSIConst.MaterialCrossArea, cross.CrossSectionArea.ToString("R", CultureInfo.InvariantCulture));
                    SetAttribute(node, MSIConst.MaterialXAreaUnitsAttribute, cross.AreaType.ToString());
                    WriteMaterialReference(node, material, cross.Material);
                    break;
                case Brimeto.Vce.Data.Construction.Materials.MiscLinear linear:
                    SetAttribute(node, MSIConst.MaterialUnitsAttribute, linear.LinearType.ToString());
                    WriteMaterialReference(node, material, linear.Material);
                    break;
            }
        }

        /// <summary>Names the material of the given serial number (its category and name) on a site improvement node.</summary>
        private void WriteMaterialReference(XmlNode node, Brimeto.Vce.Data.Construction.Materials.MaterialBase owner, uint material)
        {
            var referenced = material == 0 ? null : owner.Concordance?.Lookup(material) as Brimeto.Vce.Data.Construction.Materials.MaterialBase;
            SetAttribute(node, MSIConst.UserCat, referenced?.UserCategory ?? string.Empty);
            SetAttribute(node, MSIConst.SubAttribute, referenced?.Name ?? string.Empty);
        }

        private XmlNode ReplaceNode(MSIType type, string category, string name, string nodeName)
        {
            XmlNode categoryNode = ProvideCategory(GetRootType(type), category);
            foreach (XmlNode child in categoryNode.ChildNodes)
            {
                if (Get(child, MSIConst.NameAttribute) == name)
                {
                    categoryNode.RemoveChild(child);
                    break;
                }
            }
            XmlNode node = categoryNode.AppendChild(Document.CreateElement(nodeName));
            SetAttribute(node, MSIConst.NameAttribute, name ?? string.Empty);
            return node;
        }

        private void WriteCommon(XmlNode node, Brimeto.Vce.Data.Construction.Materials.MaterialBase material)
        {
            SetAttribute(node, MSIConst.CostAttribute, material.Cost.ToString("R", CultureInfo.InvariantCulture));
            SetAttribute(node, MSIConst.ColorAttribute, material.Color.ToArgb().ToString(CultureInfo.InvariantCulture));
            SetAttribute(node, MSIConst.TextureAttribute, material.TextureFile ?? string.Empty);
            SetAttribute(node, MSIConst.HorizontalSizeAttribute, material.HorizontalSize.ToString("R", CultureInfo.InvariantCulture));
            SetAttribute(node, MSIConst.VerticalSizeAttribute, material.VerticalSize.ToString("R", CultureInfo.InvariantCulture));
        }

        private void SetAttribute(XmlNode node, string name, string value)
        {
            XmlAttribute attribute = node.Attributes[name] ?? node.Attributes.Append(Document.CreateAttribute(name));
            attribute.Value = value;
        }

        /// <summary>The attribute's text ("" when the node or attribute is missing).</summary>
        public static string Get(XmlNode node, string key) => node?.Attributes?[key]?.Value ?? string.Empty;

        /// <summary>The attribute as a number (0 when missing or not a number).</summary>
        public static double GetDbl(XmlNode node, string key) =>
            double.TryParse(Get(node, key), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0.0;

        public static uint GetUint(XmlNode node, string key) =>
            uint.TryParse(Get(node, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out uint u) ? u : 0;

        /// <summary>The attribute as an ARGB colour (empty when missing).</summary>
        public static System.Drawing.Color GetColor(XmlNode node, string key) =>
            int.TryParse(Get(node, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int argb) ? System.Drawing.Color.FromArgb(argb) : System.Drawing.Color.Empty;

        /// <summary>The attribute a material's colour is kept in.</summary>
        public static string GetColorXmlKey() => MSIConst.ColorAttribute;

        /// <summary>The node name of a site improvement of the given kind.</summary>
        public static string GetDataTypeName(MSIDataType type)
        {
            switch (type)
            {
                case MSIDataType.Area: return MSIConst.SI_Area;
                case MSIDataType.Linear: return MSIConst.SI_Linear;
                case MSIDataType.Linear_X:
                case MSIDataType.Volume2: return MSIConst.SI_CrossSection;
                case MSIDataType.Count: return MSIConst.SI_Count;
                case MSIDataType.EarthenMaterial: return MSIConst.SI_Material;
                default: return string.Empty;
            }
        }

        /// <summary>The library's file (loading and saving use it).</summary>
        public string FileName { get => fileName; set => fileName = value; }
    }
}
