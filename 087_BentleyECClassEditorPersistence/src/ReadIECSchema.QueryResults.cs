/*
 * Builds in-memory instances of the MetaSchema definition classes that describe EC schemas, schema
 * references, classes, properties and the relationships between them, so that a schema can be read
 * back as query results. SelectRelationshipInstances picks a per-relationship selector by the
 * relationship class name. Each Fill…QueryResult family has four overloads: the first three accept
 * raw schema objects, prebuilt instances or a mix, build any raw end with the item fillers at the
 * bottom, and forward to the fourth overload. The fourth creates the relationship instance and
 * derives its id from the ids of its two ends. FillClassQueryResult also adds to the shared
 * RelationshipClassIsDomainClassWarning collection so that a given class instance id is logged
 * only once.
 */
using System;
using System.Collections.Generic;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Exceptions;
using Bentley.EC.Persistence.Abstractions;
using Bentley.EC.Persistence.Instance;
using Bentley.EC.Persistence.Query;
using System.Globalization;

namespace Bentley.EC.ClassEditor.Persistence
    {
    internal partial class ReadIECSchema
        {
        #region SelectRelationshipInstances
        /// <summary>
        /// Dispatches on the exact, case-sensitive relationship class name. Any name not listed,
        /// including one that differs only in case, returns a new empty list rather than null, so
        /// callers can iterate the result without a null check.
        /// </summary>
        private static IList<IECInstance> SelectRelationshipInstances (IECRelationshipClass relationshipClass, RelatedInstanceDirection relationshipDirection, IECInstance instance)
            {
            switch (relationshipClass.Name)
                {
                case "SchemaHasClass":
                    return SelectSchemaHasClass (instance, relationshipDirection);
                case "SchemaHasSchemaReference":
                    return SelectSchemaHasSchemaReference (instance, relationshipDirection);
                case "ClassHasProperty":
                    return SelectClassHasProperty (instance, relationshipDirection);
                case "ClassHasLocalProperty":
                    return SelectClassHasLocalProperty (instance, relationshipDirection);
                case "ClassHasInheritedProperty":
                    return SelectClassHasInheritedProperty (instance, relationshipDirection);
                case "ClassHasBaseClass":
                    return SelectClassHasBaseClass (instance, relationshipDirection);
                case "RelationshipClassHasSourceTarget":
                    return SelectRelationshipClassHasSourceTarget (instance, relationshipDirection);
                case "SupplementedSchemaHasSupplementalSchema":
                    return SelectSupplementedSchemaHasSupplementalSchema (instance, relationshipDirection);
                case "CustomAttributeContainerHasCustomAttribute":
                    // Both custom-attribute relationship names share one selector. The boolean
                    // argument is the only thing that differs between this case and the next: true
                    // here and false for the local variant.
                    return SelectCustomAttributeContainerHasCustomAttribute (instance, relationshipDirection, true);
                case "CustomAttributeContainerHasLocalCustomAttribute":
                    return SelectCustomAttributeContainerHasCustomAttribute (instance, relationshipDirection, false);
                default:
                    return new List<IECInstance> ();
                }
            }
        #endregion

        #region FillSupplementedSchemaHasSupplementalSchemaQueryResult
        /// <summary>
        /// Callers can supply either end as a raw schema or as an instance they have already built.
        /// Any raw end is filled with isSupplemented set to true. The supplemented end uses the
        /// ECSchemaDef metaclass through FillSchemaQueryResult, and the supplemental end uses
        /// ECSupplementalSchemaDef through FillSupplementalSchemaQueryResult.
        /// </summary>
        private static IECInstance FillSupplementedSchemaHasSupplementalSchemaQueryResult (IECSchema SupplementedSchema, IECSchema SupplementalSchema)
            {
            return FillSupplementedSchemaHasSupplementalSchemaQueryResult (FillSchemaQueryResult (SupplementedSchema, true), FillSupplementalSchemaQueryResult (SupplementalSchema, true));
            }

        private static IECInstance FillSupplementedSchemaHasSupplementalSchemaQueryResult (IECInstance supplementedSchemaInstance, IECSchema SupplementalSchema)
            {
            return FillSupplementedSchemaHasSupplementalSchemaQueryResult (supplementedSchemaInstance, FillSupplementalSchemaQueryResult (SupplementalSchema, true));
            }

        private static IECInstance FillSupplementedSchemaHasSupplementalSchemaQueryResult (IECSchema SupplementedSchema, IECInstance supplementalSchemaInstance)
            {
            return FillSupplementedSchemaHasSupplementalSchemaQueryResult (FillSchemaQueryResult (SupplementedSchema, true), supplementalSchemaInstance);
            }

        private static IECInstance FillSupplementedSchemaHasSupplementalSchemaQueryResult (IECInstance supplementedSchemaInstance, IECInstance supplementalSchemaInstance)
            {
            // Looks up the relationship metaclass by name and casts it with as. If MetaSchema has
            // no relationship class of this name, relClass is null and the CreateInstance call on
            // the next line throws.
            IECRelationshipClass relClass = MetaSchema.Schema["SupplementedSchemaHasSupplementalSchema"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            instance.Source = supplementedSchemaInstance;
            instance.Target = supplementalSchemaInstance;
            // The id reads back through instance.Source and instance.Target, so both ends must be
            // assigned first. For example, a source id "A" and a target id "B" give the id "A+B".
            // The same pattern is used by every relationship builder below.
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region FillSchemaHasSchemaReferenceQuery
        /// <summary>
        /// isSupplemented affects only the owning schema's instance. FillReferenceSchemaQueryResult
        /// takes no such flag, and it returns null for a null reference schema, so callers should
        /// pass a non-null reference.
        /// </summary>
        private static IECInstance FillSchemaHasSchemaReferenceQueryResult (IECSchema schema, IECSchema ecSchemaReference, bool isSupplemented)
            {
            return FillSchemaHasSchemaReferenceQueryResult (FillSchemaQueryResult (schema, isSupplemented), FillReferenceSchemaQueryResult (ecSchemaReference), isSupplemented);
            }

        private static IECInstance FillSchemaHasSchemaReferenceQueryResult (IECInstance schemaInstance, IECSchema ecSchemaReference, bool isSupplemented)
            {
            return FillSchemaHasSchemaReferenceQueryResult (schemaInstance, FillReferenceSchemaQueryResult (ecSchemaReference), isSupplemented);
            }

        private static IECInstance FillSchemaHasSchemaReferenceQueryResult (IECSchema schema, IECInstance ecSchemaReferenceInstance, bool isSupplemented)
            {
            return FillSchemaHasSchemaReferenceQueryResult (FillSchemaQueryResult (schema, isSupplemented), ecSchemaReferenceInstance, isSupplemented);
            }

        private static IECInstance FillSchemaHasSchemaReferenceQueryResult (IECInstance schemaInstance, IECInstance ecSchemaReferenceInstance, bool isSupplemented)
            {
            // The source is the referencing schema and the target is the referenced schema. The id
            // is formed as source id, then "+", then target id.
            IECRelationshipClass relClass = MetaSchema.Schema["SchemaHasSchemaReference"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            instance.Source = schemaInstance;
            instance.Target = ecSchemaReferenceInstance;
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region FillSchemaHasClassQueryResult
        /// <summary>
        /// The schema end comes from ecClass.Schema, and both ends are built with the same
        /// isSupplemented flag.
        /// </summary>
        private static IECInstance FillSchemaHasClassQueryResult (IECClass ecClass, bool isSupplemented)
            {
            return FillSchemaHasClassQueryResult (FillSchemaQueryResult (ecClass.Schema, isSupplemented), FillClassQueryResult (ecClass, isSupplemented));
            }

        /// <summary>
        /// Reusing one prebuilt schema instance across many classes avoids refilling that schema
        /// for each SchemaHasClass row. Here the flag affects only the class end.
        /// </summary>
        private static IECInstance FillSchemaHasClassQueryResult (IECInstance ecSchemainstance, IECClass ecClass, bool isSupplemented)
            {
            return FillSchemaHasClassQueryResult (ecSchemainstance, FillClassQueryResult (ecClass, isSupplemented));
            }

        private static IECInstance FillSchemaHasClassQueryResult (IECSchema ecSchema, IECInstance ecClassInstance, bool isSupplemented)
            {
            return FillSchemaHasClassQueryResult (FillSchemaQueryResult (ecSchema, isSupplemented), ecClassInstance);
            }

        /// <summary>
        /// This overload takes no flag because both ends are already built. The schema is the
        /// source and the class is the target.
        /// </summary>
        private static IECInstance FillSchemaHasClassQueryResult (IECInstance ecSchemaInstance, IECInstance ecClassInstance)
            {
            IECRelationshipClass relClass = MetaSchema.Schema["SchemaHasClass"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            instance.Source = ecSchemaInstance;
            instance.Target = ecClassInstance;
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region FillRelationshipClassHasSourceTargetQueryResult
        /// <summary>
        /// ecClass is cast with as. If it is not a relationship class, the constraint filler
        /// receives null. classinfo is passed through unchanged to identify the constraint.
        /// </summary>
        private static IECInstance FillRelationshipClassHasSourceTargetQueryResult (IECClass ecClass, IECClass classinfo, bool isSupplemented)
            {
            return FillRelationshipClassHasSourceTargetQueryResult (FillClassQueryResult (ecClass, isSupplemented), FillRelationshipConstraintQueryResult (ecClass as IECRelationshipClass, classinfo, isSupplemented));
            }

        private static IECInstance FillRelationshipClassHasSourceTargetQueryResult (IECInstance ecClassInstance, IECClass ecClass, IECClass classinfo, bool isSupplemented)
            {
            return FillRelationshipClassHasSourceTargetQueryResult (ecClassInstance, FillRelationshipConstraintQueryResult (ecClass as IECRelationshipClass, classinfo, isSupplemented));
            }

        private static IECInstance FillRelationshipClassHasSourceTargetQueryResult (IECClass ecClass, IECInstance constraintInstance, bool isSupplemented)
            {
            return FillRelationshipClassHasSourceTargetQueryResult (FillClassQueryResult (ecClass, isSupplemented), constraintInstance);
            }

        private static IECInstance FillRelationshipClassHasSourceTargetQueryResult (IECInstance ecClassInstance, IECInstance constraintInstance)
            {
            // The relationship class instance is the source and its constraint instance is the
            // target.
            IECRelationshipClass relClass = MetaSchema.Schema["RelationshipClassHasSourceTarget"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            instance.Source = ecClassInstance;
            instance.Target = constraintInstance;
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region FillClassHasPropertyQueryResult
        /// <summary>
        /// The property is filled with string.Empty as its third argument. This matches
        /// ClassHasInheritedProperty. ClassHasLocalProperty passes the class's schema full name
        /// instead, and that is the only difference between the three property families apart from
        /// the relationship metaclass.
        /// </summary>
        private static IECInstance FillClassHasPropertyQueryResult (IECClass ecClass, IECProperty ecProperty, bool isSupplemented)
            {
            return FillClassHasPropertyQueryResult (FillClassQueryResult (ecClass, isSupplemented), FillPropertyQueryResult (ecClass, ecProperty, string.Empty, isSupplemented));
            }

        private static IECInstance FillClassHasPropertyQueryResult (IECClass ecClass, IECInstance ecClassInstance, IECProperty ecProperty, bool isSupplemented)
            {
            return FillClassHasPropertyQueryResult (ecClassInstance, FillPropertyQueryResult (ecClass, ecProperty, string.Empty, isSupplemented));
            }

        private static IECInstance FillClassHasPropertyQueryResult (IECClass ecClass, IECInstance ecPropertyInstance, bool isSupplemented)
            {
            return FillClassHasPropertyQueryResult (FillClassQueryResult (ecClass, isSupplemented), ecPropertyInstance);
            }

        /// <summary>
        /// Links a class instance (source) to a property instance (target) through
        /// ClassHasProperty.
        /// </summary>
        private static IECInstance FillClassHasPropertyQueryResult (IECInstance ecClassInstance, IECInstance ecPropertyInstance)
            {
            IECRelationshipClass relClass = MetaSchema.Schema["ClassHasProperty"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            instance.Source = ecClassInstance;
            instance.Target = ecPropertyInstance;
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region FillClassHasLocalPropertyQueryResult
        /// <summary>
        /// Unlike the general and inherited families, the property instance here is filled with
        /// ecClass.Schema.FullName rather than string.Empty.
        /// </summary>
        private static IECInstance FillClassHasLocalPropertyQueryResult (IECClass ecClass, IECProperty ecProperty, bool isSupplemented)
            {
            return FillClassHasLocalPropertyQueryResult (FillClassQueryResult (ecClass, isSupplemented), FillPropertyQueryResult (ecClass, ecProperty, ecClass.Schema.FullName, isSupplemented));
            }

        private static IECInstance FillClassHasLocalPropertyQueryResult (IECClass ecClass, IECInstance ecClassInstance, IECProperty ecProperty, bool isSupplemented)
            {
            return FillClassHasLocalPropertyQueryResult (ecClassInstance, FillPropertyQueryResult (ecClass, ecProperty, ecClass.Schema.FullName, isSupplemented));
            }

        private static IECInstance FillClassHasLocalPropertyQueryResult (IECClass ecClass, IECInstance ecPropertyInstance, bool isSupplemented)
            {
            return FillClassHasLocalPropertyQueryResult (FillClassQueryResult (ecClass, isSupplemented), ecPropertyInstance);
            }

        /// <summary>
        /// Uses the same link construction as ClassHasProperty but with the ClassHasLocalProperty
        /// metaclass.
        /// </summary>
        private static IECInstance FillClassHasLocalPropertyQueryResult (IECInstance ecClassInstance, IECInstance ecPropertyInstance)
            {
            IECRelationshipClass relClass = MetaSchema.Schema["ClassHasLocalProperty"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            instance.Source = ecClassInstance;
            instance.Target = ecPropertyInstance;
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region FillClassHasInheritedPropertyQueryResult
        /// <summary>
        /// The property is built exactly as in the ClassHasProperty family. Only the relationship
        /// metaclass looked up in the fourth overload differs.
        /// </summary>
        private static IECInstance FillClassHasInheritedPropertyQueryResult (IECClass ecClass, IECProperty ecProperty, bool isSupplemented)
            {
            return FillClassHasInheritedPropertyQueryResult (FillClassQueryResult (ecClass, isSupplemented), FillPropertyQueryResult (ecClass, ecProperty, string.Empty, isSupplemented));
            }

        private static IECInstance FillClassHasInheritedPropertyQueryResult (IECClass ecClass, IECInstance ecClassInstance, IECProperty ecProperty, bool isSupplemented)
            {
            return FillClassHasInheritedPropertyQueryResult (ecClassInstance, FillPropertyQueryResult (ecClass, ecProperty, string.Empty, isSupplemented));
            }

        private static IECInstance FillClassHasInheritedPropertyQueryResult (IECClass ecClass, IECInstance ecPropertyInstance, bool isSupplemented)
            {
            return FillClassHasInheritedPropertyQueryResult (FillClassQueryResult (ecClass, isSupplemented), ecPropertyInstance);
            }

        private static IECInstance FillClassHasInheritedPropertyQueryResult (IECInstance ecClassInstance, IECInstance ecPropertyInstance)
            {
            IECRelationshipClass relClass = MetaSchema.Schema["ClassHasInheritedProperty"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            instance.Source = ecClassInstance;
            instance.Target = ecPropertyInstance;
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region FillClassHasBaseClassQueryResult
        /// <summary>
        /// Each end has its own supplemented flag because a base class can come from a different
        /// schema than the derived class. Note that the base class is the first parameter.
        /// </summary>
        private static IECInstance FillClassHasBaseClassQueryResult (IECClass ecBaseClass, IECClass ecClass, bool isSupplementedBaseClass, bool isSupplementedClass)
            {
            return FillClassHasBaseClassQueryResult (FillClassQueryResult (ecBaseClass, isSupplementedBaseClass), FillClassQueryResult (ecClass, isSupplementedClass));
            }

        private static IECInstance FillClassHasBaseClassQueryResult (IECInstance ecBaseClassInstance, IECClass ecClass, bool isSupplementedBaseClass, bool isSupplementedClass)
            {
            return FillClassHasBaseClassQueryResult (ecBaseClassInstance, FillClassQueryResult (ecClass, isSupplementedClass));
            }

        private static IECInstance FillClassHasBaseClassQueryResult (IECClass ecBaseClass, IECInstance ecClassInstance, bool isSupplementedBaseClass, bool isSupplementedClass)
            {
            return FillClassHasBaseClassQueryResult (FillClassQueryResult (ecBaseClass, isSupplementedBaseClass), ecClassInstance);
            }

        /// <summary>
        /// The parameter order is base, then derived, but the relationship runs the other way, as
        /// the next lines show.
        /// </summary>
        private static IECInstance FillClassHasBaseClassQueryResult (IECInstance ecBaseClassInstance, IECInstance ecClassInstance)
            {
            IECRelationshipClass relClass = MetaSchema.Schema["ClassHasBaseClass"] as IECRelationshipClass;
            IECRelationshipInstance instance = relClass.CreateInstance () as IECRelationshipInstance;
            // The derived class is the source and the base class is the target. For example, a
            // derived id "D" and a base id "B" give the id "D+B", not "B+D".
            instance.Source = ecClassInstance;
            instance.Target = ecBaseClassInstance;
            instance.InstanceId = instance.Source.InstanceId + "+" + instance.Target.InstanceId;

            return instance;
            }
        #endregion

        #region Fill SchemaDef Queries
        /// <summary>
        /// Shared by plain and supplemental schema instances. MSSchemaDefClass decides which
        /// metaclass the instance belongs to. The enabler is keyed by the schema's FullName and
        /// DisplayLabel.
        /// </summary>
        private static IECInstance FillSchemaDefQueryResult (IECSchema ecSchema, bool isSupplemented, IECClass MSSchemaDefClass)
            {
            IECInstance instance = MSSchemaDefClass.CreateInstance ();
            
            instance.Enabler = new SchemaItemEnabler (ecSchema.FullName, ecSchema.DisplayLabel);

            instance.SetAsString ("Name", ecSchema.Name);
            instance.SetAsString ("NameSpacePrefix", ecSchema.NamespacePrefix);
            instance.SetAsString ("DisplayLabel", ecSchema.DisplayLabel);
            // A null Description is stored as an empty string, so readers of this property never
            // see null for it.
            instance.SetAsString ("Description", (ecSchema.Description == null) ? "" : ecSchema.Description); 

            instance["VersionMajor"].IntValue = ecSchema.VersionMajor;
            instance["VersionMinor"].IntValue = ecSchema.VersionMinor;
      
            // The id is built from the schema full name with empty class and property parts, plus
            // the supplemented flag.
            instance.InstanceId = InstanceIdWrapper.CreateInstanceID (ecSchema.FullName, "", "", isSupplemented);
             
            return instance;
            }

        private static IECInstance FillSchemaQueryResult (IECSchema ecSchema, bool isSupplemented)
            {
            return FillSchemaDefQueryResult(ecSchema, isSupplemented, MetaSchema.Schema["ECSchemaDef"]);
            }

        private static IECInstance FillSupplementalSchemaQueryResult (IECSchema ecSchema, bool isSupplemented)
            {
            return FillSchemaDefQueryResult (ecSchema, isSupplemented, MetaSchema.Schema["ECSupplementalSchemaDef"]);
            }
        #endregion

        /// <summary>
        /// Returns null in two cases: when the referenced schema is null, and when MetaSchema lacks
        /// ECSchemaReferenceDef.
        /// </summary>
        private static IECInstance FillReferenceSchemaQueryResult (IECSchema referencedSchema)
            {
            if (referencedSchema == null)
                return null;
            IECClass referenceClass = MetaSchema.Schema["ECSchemaReferenceDef"];
            if (referenceClass == null)
                return null;
            IECInstance instance = referenceClass.CreateInstance ();
            instance.Enabler = new SchemaItemEnabler (referencedSchema.FullName, referencedSchema.DisplayLabel);
            // ReferenceName stores the referenced schema's full name, which is the same value the
            // enabler and the instance id are keyed by.
            instance.SetAsString ("ReferenceName", referencedSchema.FullName);
            instance.SetAsString ("NameSpacePrefix", referencedSchema.NamespacePrefix);
               
            // Uses the CreateInstanceID overload without a supplemented flag, so reference ids
            // carry no supplemented marker.
            instance.InstanceId = InstanceIdWrapper.CreateInstanceID (referencedSchema.FullName, "", "");
          
            return instance;
            }

        private static IECInstance FillClassQueryResult (IECClass ecClass, bool isSupplemented)
            {
            // Relationship classes get the ECRelationshipClassDef metaclass so that the Strength,
            // StrengthDirection and IsExplicit properties set below exist. Every other class gets
            // ECClassDef.
            IECClass ecClassDef = ecClass is IECRelationshipClass ? MetaSchema.Schema["ECRelationshipClassDef"] : MetaSchema.Schema["ECClassDef"];
            IECInstance instance = ecClassDef.CreateInstance ();

            // Unlike schema instances, the enabler here is keyed by the short class name, not by a
            // schema-qualified name.
            instance.Enabler = new SchemaItemEnabler (ecClass.Name, ecClass.DisplayLabel);

            instance.SetAsString ("Name", ecClass.Name);
            instance.SetAsString ("Schema", ecClass.Schema.FullName);
            if (ecClass.HasBaseClasses)
                {
                // Fills the array property element by element. For example, two base classes write
                // "BaseClasses[0]" and "BaseClasses[1]". Each element is a name formatted from the
                // base class's namespace prefix and class name. InvariantCulture keeps the index
                // digits independent of the current culture.
                for (int index = 0; index < ecClass.BaseClasses.Length; index++)
                    {
                    instance["BaseClasses[" + index.ToString(CultureInfo.InvariantCulture) + "]"].StringValue = ECSchemaManager.FormatClassName (ecClass.BaseClasses[index].Schema.NamespacePrefix, ecClass.BaseClasses[index].Name);
                    }
                instance["HasBaseClasses"].NativeValue = true;
                }
            else
                {
                // With no base classes, the whole array is set to null instead of being left
                // empty, and HasBaseClasses is set to false to match.
                instance["BaseClasses"].SetToNull ();
                instance["HasBaseClasses"].NativeValue = false;
                }
            instance.SetAsString ("DisplayLabel", ecClass.DisplayLabel);
            // A null Description becomes an empty string, as it does for schemas.
            instance.SetAsString ("Description", (ecClass.Description == null) ? "" : ecClass.Description);
            instance["IsStruct"].NativeValue = ecClass.IsStruct;
            instance["IsCustomAttributeClass"].NativeValue = ecClass.IsCustomAttribute;
            instance["IsDomainClass"].NativeValue = ecClass.IsDomainClass;
            // Set to false for every class first. It is overwritten for relationship classes
            // below, so ECClassDef instances always carry an explicit false.
            instance["IsRelationshipClass"].NativeValue = false;

            IECRelationshipClass relationshipClass;
            bool isRelationshipClassAndIsDomainClass = false;
            
            if ((relationshipClass = ecClass as IECRelationshipClass) != null)
                {
                // The relationship strength and its direction are stored as the integer values of
                // their enums.
                instance["Strength"].IntValue =
                    (int) relationshipClass.Strength;

                instance["StrengthDirection"].IntValue =
                    (int) relationshipClass.StrengthDirection;

                instance["IsExplicit"].NativeValue = relationshipClass.IsExplicit;
                // IsRelationshipClass is written as a string through true.ToString(), which
                // produces "True", rather than through NativeValue as the other boolean properties
                // are.
                instance.SetAsString ("IsRelationshipClass", true.ToString ());

                // The flag is raised only when both the source and target constraints list at
                // least one class and the relationship class reports IsDomainClass as false.
                if (relationshipClass.Source.GetClassCount () != 0 && relationshipClass.Target.GetClassCount () != 0 && !relationshipClass.IsDomainClass)
                    isRelationshipClassAndIsDomainClass = true;
                }

            // The id must be computed before the warning check because the warning collection is
            // keyed by it.
            instance.InstanceId = InstanceIdWrapper.CreateInstanceID (ecClass.Schema.FullName, ecClass.Name, "", isSupplemented);

            // RelationshipClassIsDomainClassWarning is shared across calls. The Contains check
            // followed by Add means each instance id logs its warning at most once, even though
            // the same class is filled many times while relationships are built.
            if (isRelationshipClassAndIsDomainClass && !RelationshipClassIsDomainClassWarning.Contains (instance.InstanceId))
                {
                RelationshipClassIsDomainClassWarning.Add (instance.InstanceId);
                // Logs the Strings.IsDomainClassIncorrect format with the relationship class name
                // and the literal strings "false" and "true" as its arguments.
                Bentley.ECObjects.ECObjects.Logger.warning (Strings.IsDomainClassIncorrect, relationshipClass.Name, "false", "true");
                }

            return instance;
            }
        }
    }
