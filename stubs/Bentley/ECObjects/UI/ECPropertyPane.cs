// Stand-in for Bentley.ECObjects.UI.ECPropertyPane of the EC UI library (not available here): written from what the Bentley parts call.
using System;
using Bentley.Collections;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.UI
{
    /// <summary>
    /// How properties are shown in the property pane: flags and extended types (with converter or
    /// editor types) kept on the property's extended data, and the editor custom attribute schema.
    /// </summary>
    public static class ECPropertyPane
    {
        static readonly ECClass s_extendedTypeClass = CreateExtendedTypeClass();
        static IECSchema s_editorSchema;

        static ECClass CreateExtendedTypeClass()
        {
            ECClass c = new ECClass("ExtendedType");
            c.Add(new ECProperty("Name", Bentley.ECObjects.ECObjects.StringType));
            return c;
        }

        public static IECSchema EditorCustomAttributesSchema
        {
            get
            {
                if (s_editorSchema == null)
                {
                    ECSchema schema = new ECSchema("EditorCustomAttributes", 1, 0, "beca");
                    ECClass priority = new ECClass("PropertyPriority");
                    priority.IsCustomAttribute = true;
                    priority.Add(new ECProperty("Priority", Bentley.ECObjects.ECObjects.IntegerType));
                    schema.AddClass(priority);
                    s_editorSchema = schema;
                }
                return s_editorSchema;
            }
        }

        public static void SetRequiresRefresh(IECProperty property) { property.ExtendedData["RequiresRefresh"] = true; }
        public static void SetRequiresReload(IECProperty property) { property.ExtendedData["RequiresReload"] = true; }

        public static void SetStandardIntValues(IECProperty property, bool exclusive, string[] displayValues, int[] values)
        {
            property.ExtendedData["StandardValues"] = new Tuple<bool, string[], int[]>(exclusive, displayValues, values);
        }

        public static IECInstance CreateExtendedType(string name)
        {
            IECInstance extendedType = s_extendedTypeClass.CreateInstance();
            extendedType["Name"].StringValue = name;
            return extendedType;
        }

        public static void SetExtendedTypeTypeConverter(IECInstance extendedType, Type converterType) { extendedType.ExtendedData["TypeConverter"] = converterType; }
        public static void SetExtendedTypeWinFormUIEditor(IECInstance extendedType, Type editorType) { extendedType.ExtendedData["WinFormUIEditor"] = editorType; }
        public static void SetExtendedType(IECProperty property, IECInstance extendedType) { property.ExtendedData["ExtendedType"] = extendedType; }
    }
}
