using System;
using Bentley.ECObjects;
using Bentley.ECObjects.Schema;

namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// This static classes contains String const values used by the reader 
    /// and writers to serialize and deserialize the ECSchema. This hard codes 
    /// the MetaSchema into this class. Rather then hard coding the schema into 
    /// the code generator a better soulution would be to be able to read any given 
    /// version of the schema from our own provider. Which would enable us to read any 
    /// version of the schema. Until then, this is static.
    /// </summary>
    public class MetaSchemaConstants
    {
        /// <summary>
        /// These three values are the name and version the locater reports and matches on, so a
        /// change here changes which requests the locater answers.
        /// </summary>
        public const string SchemaName = "MetaSchema";
        public const int SchemaMajorVersion = 1;
        public const int SchemaMinorVersion = 0;
        
        /// <summary>
        /// Implementation of NamedItem class from the meta schema.  This class is the parent of all Meta Schema classes.
        /// This class does not map to a class type in ECObjects, but the individual subclasses of NamedItem do.
        /// </summary>
        public class NamedItem
        {
            #region member constants for instance serialization
            /// <summary>
            /// These names are inherited by every subclass, so ECSchema, ECClass and ECProperty all
            /// expose Name, DisplayLabel and Description under the same constant names.
            /// </summary>
            public const string name = @"Name";
            public const string displayLabel = @"DisplayLabel";
            public const string description = @"Description";
            #endregion
        }

        /// <summary>
        /// implementation of ECSchema class from the meta schema.
        /// </summary>
        public class ECSchema : NamedItem
        {
            #region member constants
            public const string ECSchemaDef = @"ECSchemaDef";
            /// <summary>
            /// ECSchemaReference declares its own prefix with the same value because it does not
            /// inherit from this class.
            /// </summary>
            public const string prefix = @"NameSpacePrefix";
            public const string vMajor = @"VersionMajor";
            public const string vMinor = @"VersionMinor";
            #endregion
        }

        /// <summary>
        /// ECSchemaSupplemental schema that has been upgraded to the 2.0 version. It can now inherit from ECSchema.
        /// </summary>
        public class ECSupplementalSchema : ECSchema
        {
            #region member constants
            /// <summary>
            /// This class inherits name, prefix and version constants from ECSchema, so only the
            /// class definition name is added here.
            /// </summary>
            public const string ECSupplementalSchemaDef = @"ECSupplementalSchemaDef";
            #endregion
        }

        /// <summary>
        /// implementation of class from the meta schema
        /// </summary>
        public class ECSchemaReference
        {
            #region member constants
            public const string ECSchemaReferenceDef = @"ECSchemaReferenceDef";
            /// <summary>
            /// This hides NamedItem's name in spirit only; the class does not inherit NamedItem,
            /// and the value differs ("ReferenceName" rather than "Name").
            /// </summary>
            public const string name = @"ReferenceName";
            public const string prefix = @"NameSpacePrefix";
            #endregion
        }

        /// <summary>
        /// implementation of class from the meta schema
        /// </summary>
        public class ECClass : NamedItem
        {
            #region member constants
            public const string ECClassDef = @"ECClassDef";
            public const string schema = @"Schema";
            public const string baseClasses = @"BaseClasses";
            public const string isStruct = @"IsStruct";
            public const string isCustomAttributeClass = @"IsCustomAttributeClass";
            public const string isDomainClass = @"IsDomainClass";
            /// <summary>
            /// HasBaseClasses and IsRelationshipClass are separate flags from BaseClasses and
            /// ECRelationshipClassDef; readers may test either form, so keep the flag names and the
            /// collection names in step.
            /// </summary>
            public const string hasBaseClasses = @"HasBaseClasses";
            public const string isRelationshipClass = @"IsRelationshipClass";
            #endregion
        }

        /// <summary>
        /// implementation of class from the meta schema
        /// </summary>
        public class ECRelationshipClass : ECClass
        {
            #region member constants
            public const string ECRelationshipClassDef = @"ECRelationshipClassDef";
            public const string isExplicit = @"IsExplicit";
            public const string strength = @"Strength";
            /// <summary>
            /// This constant alone starts with a capital letter; code refers to it by that exact
            /// identifier, so renaming it breaks callers.
            /// </summary>
            public const string StrengthDirection = @"StrengthDirection";
            #endregion
        }

        /// <summary>
        /// implementation of class from the meta schema
        /// </summary>
        public class ECProperty : NamedItem
        {
            #region member constants
            public const string ECPropertyDef = @"ECPropertyDef";
            public const string originClass = @"OriginClass";
            public const string originClassName = @"OriginClassName";
            public const string baseProperty = @"BaseProperty";
            public const string overrides = @"Overrides";
            /// <summary>
            /// The constant is named type but holds "TypeName"; use the constant rather than the
            /// literal when matching property names.
            /// </summary>
            public const string type = @"TypeName";
            public const string isArray = @"IsArray";
            public const string minOccurs = @"MinOccurs";
            public const string maxOccurs = @"MaxOccurs";
            /// <summary>
            /// The values here are lower case ("readOnly", "priority") while most other property
            /// names are Pascal case; lookups by name must keep this case.
            /// </summary>
            public const string ReadOnly = @"readOnly";
            public const string priority = @"priority";
            #endregion
        }

        /// <summary>
        /// Implementation of ECRelationshipConstrant in the meta schema. Not a subclass of ECInstance.
        /// </summary>
        public class ECRelationshipConstraint
        {
            #region member constants
            /// <summary>
            /// Source and Target inherit these constraint property names and add only their own
            /// definition class names.
            /// </summary>
            public const string ECRelationshipConstraintDef = @"ECRelationshipConstraintDef";
            public const string roleLabel = @"RoleLabel";
            public const string cardinality = @"Cardinality";
            public const string isPolymorphic = @"IsPolymorphic";
            public const string isVariable = @"IsVariable";
            #endregion
        }
    
        /// <summary>
        /// implementation of class in the meta schema
        /// </summary>
        public class Source : ECRelationshipConstraint
        {
            #region member constants
            public const string ECRelationshipSourceDef = @"ECRelationshipSourceDef";
            #endregion
        }

        /// <summary>
        /// implemenation of class in the meta schema
        /// </summary>
        public class Target : ECRelationshipConstraint
        {
            #region member constants
            public const string ECRelationshipTargetDef = @"ECRelationshipTargetDef";
            #endregion
        }

        /// <summary>
        /// implementation of class in the meta schema.
        /// </summary>
        public class ConstraintClass
        {
            #region member constants
            public const string ConstraintClassDef = @"ConstraintClassDef";
            public const string ConstraintClasses = @"ConstraintClasses";
            /// <summary>
            /// ClassName here plays the role of the name property, and this class does not inherit
            /// NamedItem.
            /// </summary>
            public const string name = @"ClassName";
            public const string keyProperties = "KeyProperties";
            #endregion
        }

        /// <summary>
        /// implementation of class in the meta schema
        /// </summary>
        public class CustomAttributeContainer
        {
            #region member constants
            public const string CustomAttributeContainerDef = @"CustomAttributeContainerDef";
            public const string CustomAttributeBaseContainerDef = @"CustomAttributeBaseContainerDef";
            #endregion
        }

        /// <summary>
        /// implementation of class in the meta schema
        /// </summary>
        public class CustomAttribute
        {
            #region member constants
            public const string CustomAttributeDef = @"CustomAttributeDef";
            public const string type = @"Type";
            public const string CustomAttributeName = @"CustomAttributeName";
            public const string CustomAttributePropertyName = @"CustomAttributePropertyName";
            public const string CustomAttributePropertyValue = @"CustomAttributePropertyValue";
            public const string CustomAttributeLevel = @"CustomAttributeLevel";
            #endregion
        }

        /// <summary>
        /// Implementation of the Meta Schema class: {0D27AEE7-20A7-4261-8F22-4DE125BCE5AF}.PropertyCustomAttribute (from MetaSchema:v1.0.0.ecschema.xml)
        /// </summary>
        public class ECPropertyCustomAttribute
        {
            #region const Definition
            /// <summary>
            /// This is the custom attribute class name; isReadOnly and isHidden are its property
            /// names.
            /// </summary>
            public const string Name = @"PropertyCustomAttribute";
            public const string isReadOnly = @"IsReadOnly";
            public const string isHidden = @"IsHidden";
            #endregion
        }

        /// <summary>
        /// implementation of class in the meta schema
        /// </summary>
        public class MetaSchemaRelationships
        {
            #region member constants
            /// <summary>
            /// These are relationship class names; MetaSchemaECModel looks relationship instances
            /// up by class name, so these strings must match the schema exactly.
            /// </summary>
            public const string ClassHasBaseClass = @"ClassHasBaseClass";
            public const string ClassHasProperty = @"ClassHasProperty";
            public const string ClassHasLocalProperty = @"ClassHasLocalProperty";
            public const string ClassHasInheritedProperty = @"ClassHasInheritedProperty";
            public const string SchemaHasClass = @"SchemaHasClass";
            public const string SchemaHasSchemaReference = @"SchemaHasSchemaReference";
            public const string RelationshipClassHasSourceTarget = @"RelationshipClassHasSourceTarget";
            public const string CustomAttributeContainerHasCustomAttribute = @"CustomAttributeContainerHasCustomAttribute";
            public const string CustomAttributeContainerHasLocalCustomAttribute = @"CustomAttributeContainerHasLocalCustomAttribute";
            public const string SupplementedSchemaHasSupplementalSchema = @"SupplementedSchemaHasSupplementalSchema";
            #endregion
        }

        /// <summary>
        /// Meta Schema implementation of Supplemental Schema info
        /// </summary>
        public static class ECSchemaSet
        {
            public const string ECSchemaSetClass = @"ECSchemaSet";
            public const string SchemaEntryClass = @"ECSchemaEntry";
            public const string SupplementalECSchemaEntryClass = @"SupplementalECSchemaEntry";

            /// <summary>
            /// The ECSchemaSet class uses its own Name and DisplayLabel strings instead of
            /// inheriting NamedItem, because this static class cannot derive from it.
            /// </summary>
            public const string ECSchemaSetClassNameProperty = "Name";
            public const string ECSchemaSetClassDisplayLabelProperty = "DisplayLabel";
            public const string ECSchemaSetClassSchemasProperty = "Schemas";

            public const string SchemaEntryClassSchemaFullNameProperty = "SchemaFullName";
            /// <summary>
            /// The constant says FilePath but the property value is "SchemaLocation"; match on the
            /// value.
            /// </summary>
            public const string SchemaEntryClassSchemaFilePathProperty = "SchemaLocation";
            public const string SchemaEntryClassSupplementedProperty = "Supplemented";
            public const string SchemaEntryClassVisibleProperty = "Visible";
            public const string SchemaEntryClassSupplementalSchemasProperty = "SupplementalSchemas";
        }
    }
}
