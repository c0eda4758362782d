// Stand-in for Bentley.ECObjects.Schema.SupplementedSchemaBuilder of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    /// <summary>
    /// Merges supplemental schemas into their primary schema: the custom attributes set on a
    /// supplemental schema's classes are copied onto the primary's classes of the same name, each
    /// marked with its origin so that unsupplementing can take them off again.
    /// </summary>
    public class SupplementedSchemaBuilder
    {
        const string SupplementedKey = "Bentley.ECObjects.Schema.IsSupplemented";

        public static bool CanSupplementSchema(IECSchema primary, IECSchema supplemental, object context)
        {
            if (primary == null || supplemental == null)
                return false;
            string name = supplemental.Name;
            return name.StartsWith(primary.Name + "_Supplemental", System.StringComparison.Ordinal);
        }

        public void UpdateSchema(ref IECSchema schema, IList<IECSchema> supplementalSchemas, Dictionary<string, object> extendedParameters, params string[] affectedClasses)
        {
            UnsupplementSchema(ref schema);
            foreach (IECSchema supplemental in supplementalSchemas)
            {
                foreach (IECClass supClass in supplemental.GetClasses())
                {
                    if (affectedClasses != null && affectedClasses.Length > 0 && System.Array.IndexOf(affectedClasses, supClass.Name) < 0)
                        continue;
                    IECClass target = schema.GetClass(supClass.Name);
                    if (target == null)
                        continue;
                    foreach (IECInstance ca in supClass.GetCustomAttributeList())
                    {
                        CustomAttributeOriginAccessor.SetOrigin(ca, supplemental.FullName);
                        target.SetCustomAttribute(ca);
                    }
                }
            }
            schema.ExtendedData[SupplementedKey] = true;
        }

        public void UnsupplementSchema(ref IECSchema schema)
        {
            foreach (IECClass ecClass in schema.GetClasses())
            {
                foreach (IECInstance ca in ecClass.GetCustomAttributeList())
                {
                    string origin;
                    if (CustomAttributeOriginAccessor.TryGetOrigin(ca, out origin) && origin != schema.FullName)
                        ecClass.RemoveCustomAttribute(ca.ClassDefinition.Name);
                }
            }
            schema.ExtendedData.Remove(SupplementedKey);
        }

        internal static bool IsSupplemented(IECSchema schema)
        {
            bool flag;
            return schema.ExtendedData.TryGetValueAs<bool>(SupplementedKey, out flag) && flag;
        }
    }
}
