namespace Brimeto.Sdk.CompositeEntities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StringTable
    {
        // Resource Manager
        private static global::System.Resources.ResourceManager resourceMan;

        // Resource Culture
        private static global::System.Globalization.CultureInfo resourceCulture;

        // Default constructor
        internal StringTable()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(typeof(StringTable).Assembly.GetName().Name + ".Utilities.Properties.StringTable.StringTable", typeof(StringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CompositeGeometry_Attribute
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_Attribute", resourceCulture);
            }
        }

        internal static string CompositeGeometry_Change
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_Change", resourceCulture);
            }
        }

        internal static string CompositeGeometry_Color
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_Color", resourceCulture);
            }
        }

        internal static string CompositeGeometry_Create
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_Create", resourceCulture);
            }
        }

        internal static string CompositeGeometry_FeatureCodes
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_FeatureCodes", resourceCulture);
            }
        }

        internal static string CompositeGeometry_Layer
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_Layer", resourceCulture);
            }
        }

        internal static string CompositeGeometry_Locked
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_Locked", resourceCulture);
            }
        }

        internal static string CompositeGeometry_Name
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_Name", resourceCulture);
            }
        }

        internal static string CompositePolygon_Description
        {
            get
            {
                return ResourceManager.GetString("CompositePolygon_Description", resourceCulture);
            }
        }

        internal static string CompositePolygon_FillColor
        {
            get
            {
                return ResourceManager.GetString("CompositePolygon_FillColor", resourceCulture);
            }
        }

        internal static string CompositePolygon_Transperency
        {
            get
            {
                return ResourceManager.GetString("CompositePolygon_Transperency", resourceCulture);
            }
        }

        internal static string CompositePolyLine_Description
        {
            get
            {
                return ResourceManager.GetString("CompositePolyLine_Description", resourceCulture);
            }
        }
    

        internal static string CompositeGeometry_FieldDefinition_InstanceNull
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_FieldDefinition_InstanceNull", resourceCulture);
            }
        }

        internal static string CompositeGeometry_FieldDefinition_InstanceIsNotImplementer
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_FieldDefinition_InstanceIsNotImplementer", resourceCulture);
            }
        }

        internal static string CompositeGeometry_FieldDefinition_ActualIs
        {
            get
            {
                return ResourceManager.GetString("CompositeGeometry_FieldDefinition_ActualIs", resourceCulture);
            }
        }

        internal static string DottedTermination
        {
            get
            {
                return ResourceManager.GetString("DottedTermination", resourceCulture);
            }
        }
    }
}
