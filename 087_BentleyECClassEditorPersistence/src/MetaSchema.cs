/*
 * Provides a single shared ECSchema whose struct classes model schema, class, property,
 * relationship and custom attribute definitions. The Schema getter fills the shared static field
 * on first access: it scans the executing assembly's manifest resources for an exact name match
 * and deserializes that stream with ECSchemaXmlStreamReader. CreateSchema instead assembles a
 * schema in code. It turns tables of PropertyDefinition records into struct classes and tags each
 * table-built property with a custom attribute holding its read-only and hidden flags. It then
 * wires base classes, a constraint struct and five relationship classes, and it overwrites
 * whatever the shared field held.
 */
using System;
using System.Collections;
using System.Reflection;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.XML;
using System.IO;

namespace Bentley.EC.ClassEditor.Persistence
{
	/// <summary>
	/// Plain record of one struct property for CreateSchema: its name, its primitive type, and the
	/// two flags copied into the PropertyCustomAttribute instance attached to that property.
	/// </summary>
	class PropertyDefinition
	{
		public string Name;
		public IECPrimitiveType Type;
		public bool IsReadOnly;
		public bool IsHidden;

		/// <summary>
		/// IsHidden stays at its default false here, so only definitions built with the
		/// four-argument overload can be hidden; for example BaseProperty is read-only and hidden,
		/// while Overrides is read-only and visible.
		/// </summary>
		public PropertyDefinition(string name, IECPrimitiveType type, bool isReadOnly)
		{
			Name = name;
			Type = type;
			IsReadOnly = isReadOnly;
		}
		/// <summary>
		/// Chains to the three-argument constructor first, so Name, Type and IsReadOnly are set
		/// before IsHidden.
		/// </summary>
		public PropertyDefinition(string name, IECPrimitiveType type, bool isReadOnly, bool isHidden)
			:this(name,type,isReadOnly)
		{
				IsHidden = isHidden;
		}
	}

	/// <summary>
	///  MetaSchema creationg /retrival facilities
	/// </summary>
	class MetaSchema
	{
		/// <summary>
		/// Compared ordinally and case-sensitively with each manifest resource name, so the
		/// embedded file's resource name must match this text exactly or nothing is found.
		/// </summary>
		private const string STR_BentleyECClassEditorPersistenceMetaSchema0100ecs = "Bentley.EC.ClassEditor.Persistence.MetaSchema.01.00.ecschema.xml";

		/// <summary>
		/// Shared by the Schema getter and CreateSchema; null means nothing has been loaded or
		/// built yet.
		/// </summary>
		static ECSchema m_schema = null;

		public MetaSchema()
		{ }

		/// <summary>
		/// Schema Getter
		/// </summary>
        public static ECSchema Schema
        {
          get 
          {
            // When the resource is missing the loader returns null, the field stays null, the
            // getter returns null, and the next access tries again. The cast throws
            // InvalidCastException if the deserialized IECSchema is not an ECSchema.
            if(m_schema == null)
            {
              //Get MetaSchema
              m_schema = (ECSchema)GetSchemaFromEmbededResources(STR_BentleyECClassEditorPersistenceMetaSchema0100ecs);
            }
            return m_schema;
          }
        }

		/// <summary>
		/// Reads the schema from the resources embedded in the executing assembly.
		/// </summary>
		/// <param name="resourceName"></param>
		/// <returns></returns>
		private static IECSchema
		GetSchemaFromEmbededResources (string resourceName)
		{
				// Turns the try-pattern result into a schema or null.
				IECSchema schema = null;
				if (TryFindSchemaInDLL (resourceName, out schema))
				{
						return schema;
				}
				return null;
		}

		/// <summary>
		/// Reports success as a bool and passes the schema out through foundSchema, which is null
		/// whenever the method returns false.
		/// </summary>
		private static bool
		TryFindSchemaInDLL (string schemaName, out IECSchema foundSchema)
		{
				foundSchema = null;

				// Resources are searched only in the assembly that contains this code, not in the
				// calling or entry assembly.
				Assembly assemblyName = Assembly.GetExecutingAssembly ();
				string[] manifestSchemaNames = assemblyName.GetManifestResourceNames ();
				foreach (string dllSchemaName in manifestSchemaNames)
				{
						// string.Equals on two strings is ordinal and case-sensitive; the loop
						// stops at the first match, so only one stream is ever read.
						if (string.Equals (schemaName, dllSchemaName))
						{
								GetSchemaFromDll (dllSchemaName, assemblyName, out foundSchema);
								break;
						}
				}
				// Success is judged by the deserialized result, so a matching resource whose
				// deserialization yields null still reports false.
				if (foundSchema == null)
						return false;
				return true;
		}

		private static void
		GetSchemaFromDll (string dllSchemaName, Assembly assemblyName, out IECSchema foundSchema)
		{
				foundSchema = null;
				// The name comes from this assembly's own manifest list, so the stream exists;
				// both using blocks dispose the reader and stream once Deserialize returns.
				using (Stream schemaStream = assemblyName.GetManifestResourceStream (dllSchemaName))
				{
						using (ECSchemaXmlStreamReader schemaReader = new ECSchemaXmlStreamReader (schemaStream))
						{
								foundSchema = schemaReader.Deserialize ();
						}
				}
		}       

        /// <summary>
		/// Create the ECSchema instance
		/// </summary>
        private static void CreateSchema()
        {
            // Assigning here discards any schema loaded earlier through the Schema getter; every
            // later step reads classes back out of this field by name.
            m_schema = new ECSchema("MetaSchema", 1, 0, "ms");

            // Create the definitions for the 'Structs'
			// Definitions are represented with:	
			//				(string) - Name
			//				(Hashtable) - A list of PropertyDefinitions
			//				(Hashtable) - A list of type names (used to create a struct)
			//				(Hashtable) - A list of description (used to create a struct)
            Hashtable t_structs = new Hashtable();
            // All three tables share the same keys, and the creation loop reads the label and
            // description by that key, so a struct added to t_structs without matching entries
            // gets a null label and description. Hashtable.Add throws ArgumentException on a
            // repeated key, so each struct name may appear only once.
            Hashtable t_names = new Hashtable();
			Hashtable t_structDescriptions = new Hashtable();

			// Definitions marked true here (Name, NameSpacePrefix, VersionMajor, VersionMinor)
			// become the string "True" in the IsReadOnly attribute of the generated property.
			PropertyDefinition t_schemaDef_Name = new PropertyDefinition("Name", ECObjects.ECObjects.StringType, true);
			PropertyDefinition t_schemaDef_DisplayLabel = new PropertyDefinition("DisplayLabel", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_schemaDef_NameSpacePrefix = new PropertyDefinition("NameSpacePrefix", ECObjects.ECObjects.StringType, true);
			PropertyDefinition t_schemaDef_Description = new PropertyDefinition("Description", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_schemaDef_VersionMajor = new PropertyDefinition("VersionMajor", ECObjects.ECObjects.IntegerType, true);
			PropertyDefinition t_schemaDef_VersionMinor = new PropertyDefinition("VersionMinor", ECObjects.ECObjects.IntegerType, true);

			// ECSchemaDef
			PropertyDefinition[] t_schemaDef = new PropertyDefinition[]{ 
				t_schemaDef_Name,
				t_schemaDef_DisplayLabel,
				t_schemaDef_NameSpacePrefix,
				t_schemaDef_Description,
				t_schemaDef_VersionMajor,
				t_schemaDef_VersionMinor};
			t_structs.Add("ECSchemaDef", t_schemaDef);
			t_names.Add("ECSchemaDef", "ECSchema");
			t_structDescriptions.Add("ECSchemaDef", "ECSchema");

			PropertyDefinition t_schemaReferenceDef_Name = new PropertyDefinition("ReferenceName", ECObjects.ECObjects.StringType, true);
			// ECSchemaReferenceDef
			PropertyDefinition[] t_schemaReferenceDef = new PropertyDefinition[]{t_schemaReferenceDef_Name};
			t_structs.Add("ECSchemaReferenceDef", t_schemaReferenceDef);
			t_names.Add("ECSchemaReferenceDef", "ECSchemaReference");
			t_structDescriptions.Add("ECSchemaReferenceDef", "ECSchemaReference");

			PropertyDefinition t_classDef_Name = new PropertyDefinition("Name", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_classDef_DisplayLabel = new PropertyDefinition("DisplayLabel", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_classDef_Schema = new PropertyDefinition("Schema", ECObjects.ECObjects.StringType, true);
			PropertyDefinition t_classDef_Description = new PropertyDefinition("Description", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_classDef_IsStruct = new PropertyDefinition("IsStruct", ECObjects.ECObjects.BooleanType, false);
			PropertyDefinition t_classDef_IsCustomAttribute = new PropertyDefinition("IsCustomAttributeClass", ECObjects.ECObjects.BooleanType, false);
			PropertyDefinition t_classDef_IsDomain = new PropertyDefinition("IsDomainClass", ECObjects.ECObjects.BooleanType, false);

			// ECClassDef
			PropertyDefinition[] t_classDef = new PropertyDefinition[]{
				t_classDef_Name,
				t_classDef_DisplayLabel,
				t_classDef_Schema,
				t_classDef_Description,
				t_classDef_IsStruct,
				t_classDef_IsCustomAttribute,
				t_classDef_IsDomain};
			t_structs.Add("ECClassDef", t_classDef);
			t_names.Add("ECClassDef", "ECClass");
			t_structDescriptions.Add("ECClassDef", "ECClass");

			PropertyDefinition t_propertyDef_Name = new PropertyDefinition("Name", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_propertyDef_OriginClass = new PropertyDefinition("OriginClass", ECObjects.ECObjects.StringType, true);
			PropertyDefinition t_propertyDef_BaseProperty = new PropertyDefinition("BaseProperty", ECObjects.ECObjects.StringType, true, true);
			PropertyDefinition t_propertyDef_Overrides = new PropertyDefinition("Overrides", ECObjects.ECObjects.BooleanType, true, false);
			PropertyDefinition t_propertyDef_DisplayLabel = new PropertyDefinition("DisplayLabel", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_propertyDef_TypeName = new PropertyDefinition("TypeName", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_propertyDef_Description = new PropertyDefinition("Description", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_propertyDef_IsArray = new PropertyDefinition("IsArray", ECObjects.ECObjects.BooleanType, false);
			PropertyDefinition t_propertyDef_MinOccurs = new PropertyDefinition("MinOccurs", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_propertyDef_MaxOccurs = new PropertyDefinition("MaxOccurs", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_propertyDef_isReadOnly = new PropertyDefinition("readOnly", ECObjects.ECObjects.BooleanType, false);
			// ECPropertyDef
			PropertyDefinition[] t_propertyDef = new PropertyDefinition[]{
				t_propertyDef_Name,
				t_propertyDef_OriginClass,
				t_propertyDef_BaseProperty,
				t_propertyDef_Overrides,
				t_propertyDef_DisplayLabel,
				t_propertyDef_TypeName,
				t_propertyDef_Description,
				t_propertyDef_IsArray,
				t_propertyDef_MinOccurs,
				t_propertyDef_MaxOccurs,
				t_propertyDef_isReadOnly};
			t_structs.Add("ECPropertyDef", t_propertyDef);
			t_names.Add("ECPropertyDef", "ECProperty");
			t_structDescriptions.Add("ECPropertyDef", "ECProperty");
			
			// IsExplicit is read-only while Strength and StrengthDirection stay editable; these
			// three sit beside the ECClassDef members that this struct gains as a base class
			// further down.
			PropertyDefinition t_relationshipClassDef_Explicit = new PropertyDefinition("IsExplicit", ECObjects.ECObjects.BooleanType, true);
			PropertyDefinition t_relationshipClassDef_Strength = new PropertyDefinition("Strength", ECObjects.ECObjects.IntegerType, false);
			PropertyDefinition t_relationshipClassDef_StrengthDirection = new PropertyDefinition("StrengthDirection", ECObjects.ECObjects.IntegerType, false);
			// ECRelationshipClassDef
			PropertyDefinition[] t_relationshipClassDef = new PropertyDefinition[]{
				t_relationshipClassDef_Explicit,
				t_relationshipClassDef_Strength,
				t_relationshipClassDef_StrengthDirection};
			t_structs.Add("ECRelationshipClassDef", t_relationshipClassDef);
			t_names.Add("ECRelationshipClassDef", "ECRelationshipClass");
			t_structDescriptions.Add("ECRelationshipClassDef", "RelationshipClass");

			PropertyDefinition t_constraintDef_RoleLabel = new PropertyDefinition("RoleLabel", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_constraintDef_Cardinality = new PropertyDefinition("Cardinality", ECObjects.ECObjects.StringType, false);
			PropertyDefinition t_constraintDef_IsPolymorphic = new PropertyDefinition("IsPolymorphic", ECObjects.ECObjects.BooleanType, false);
			PropertyDefinition t_constraintDef_IsVariable = new PropertyDefinition("IsVariable", ECObjects.ECObjects.BooleanType, true);
			// ECRelationshipConstraintDef
			PropertyDefinition[] t_constraintDef = new PropertyDefinition[]{
				t_constraintDef_RoleLabel,
				t_constraintDef_Cardinality,
				t_constraintDef_IsPolymorphic,
				t_constraintDef_IsVariable};
			t_structs.Add("ECRelationshipConstraintDef", t_constraintDef);
			t_names.Add("ECRelationshipConstraintDef", "RelationshipConstraint");
			t_structDescriptions.Add("ECRelationshipConstraintDef", "RelationshipConstraint");

			// ECRelationshipSourceDef
			PropertyDefinition[] t_sourceDef = new PropertyDefinition[]{};
			// Source, target and container definitions start with no properties of their own; they
			// gain members later through base classes and the ConstraintClasses array property.
			t_structs.Add("ECRelationshipSourceDef", t_sourceDef);
			t_names.Add("ECRelationshipSourceDef", "ECRelationshipSource");
			t_structDescriptions.Add("ECRelationshipSourceDef", "ECRelationshipSource");

			// ECRelationshipTargetDef
			PropertyDefinition[] t_targetDef = new PropertyDefinition[]{};
			t_structs.Add("ECRelationshipTargetDef", t_targetDef);
			t_names.Add("ECRelationshipTargetDef", "ECRelationshipTarget");
			t_structDescriptions.Add("ECRelationshipTargetDef", "ECRelationshipTarget");

			// CustomAttributeContainerDef
			PropertyDefinition[] t_customAttributeContainerDef = new PropertyDefinition[]{};
			t_structs.Add("CustomAttributeContainerDef", t_customAttributeContainerDef);
			t_names.Add("CustomAttributeContainerDef", "CustomAttributeContainer");
			t_structDescriptions.Add("CustomAttributeContainerDef", "CustomAttributeContainer");

			PropertyDefinition t_customAttributeDef_Type = new PropertyDefinition("Type", ECObjects.ECObjects.StringType, false);
			// CustomAttributeDef
			PropertyDefinition[] t_customAttributeDef = new PropertyDefinition[]{
				t_customAttributeDef_Type};
			t_structs.Add("CustomAttributeDef", t_customAttributeDef);
			t_names.Add("CustomAttributeDef", "CustomAttribute");
			t_structDescriptions.Add("CustomAttributeDef", "CustomAttribute");

			// Attribute Class
			ECClass propertyAttributeClass = new ECClass("PropertyCustomAttribute");
			// This attribute class is never added to m_schema; it serves only as the factory for
			// the per-property attribute instances created in the loop below.
			propertyAttributeClass.IsCustomAttribute = true;
			ECProperty isReadOnly = new ECProperty("IsReadOnly", ECObjects.ECObjects.BooleanType);
			propertyAttributeClass.Add(isReadOnly);

			ECProperty isHidden = new ECProperty("IsHidden", ECObjects.ECObjects.BooleanType);
			propertyAttributeClass.Add(isHidden);

            // Create each struct class and its properties
			foreach(DictionaryEntry item in t_structs)
            {
                // Hashtable enumeration order is unspecified, so struct classes reach the schema
                // in no fixed order; the later steps look classes up by name and so do not depend
                // on that order.
                ECClass structClass = new ECClass(item.Key.ToString());
				PropertyDefinition[] structDefinition = (PropertyDefinition[])item.Value;
                structClass.IsStruct = true;

                // Create Structs properties
                for (int i = 0; i < structDefinition.Length; i++)
                {
                    //Create ECProperty
                    PropertyDefinition pd = structDefinition[i];
					ECProperty ecProperty = new ECProperty(pd.Name, pd.Type);	
					// Create IsReadOnly Attribute
					IECInstance customAttribute = propertyAttributeClass.CreateInstance();
					// Each property gets its own attribute instance, so flags set for one property
					// never appear on another; bool.ToString yields "True" or "False", and that
					// text is what the attribute stores.
					customAttribute["IsReadOnly"].StringValue = structDefinition[i].IsReadOnly.ToString();
					customAttribute["IsHidden"].StringValue = structDefinition[i].IsHidden.ToString();
					ecProperty.SetCustomAttribute(customAttribute);

                    // Add to class
                    structClass.Add(ecProperty);
                }

                // Hashtable lookups return null for a missing key instead of throwing, so the
                // string casts yield null in that case.
                structClass.DisplayLabel = (string)t_names[item.Key.ToString()];
                structClass.Description = (string)t_structDescriptions[item.Key.ToString()];

                // Adding each class inside the loop is what lets the GetClass calls below find it,
                // so base classes and relationships must be wired only after this loop ends.
                m_schema.AddClass(structClass);
            }

            // Add structrue type references
            IECClass ecClassDef = m_schema.GetClass("ECClassDef");
            // BaseClasses is added after the loop, so unlike the table-built properties it carries
            // no PropertyCustomAttribute.
            IECArrayType baseClasses = new ECArrayType(ECObjects.ECObjects.StringType);
            ECProperty baseClassesProperty = new ECProperty("BaseClasses", baseClasses);
            ecClassDef.Add(baseClassesProperty);

            // Create all base classes
            IECClass customAttributeContainer = m_schema.GetClass("CustomAttributeContainerDef");
			// Schema, class, property, source and target definitions all share
			// CustomAttributeContainerDef as a base, the class named as the polymorphic source of
			// CustomAttributeContainerHasCustomAttribute.
			m_schema.GetClass("ECSchemaDef").AddBaseClass(customAttributeContainer);
			m_schema.GetClass("ECClassDef").AddBaseClass(customAttributeContainer);
			m_schema.GetClass("ECPropertyDef").AddBaseClass(customAttributeContainer);
			m_schema.GetClass("ECRelationshipSourceDef").AddBaseClass(customAttributeContainer);
			m_schema.GetClass("ECRelationshipTargetDef").AddBaseClass(customAttributeContainer);

			// ECRelationshipClassDef derives from ECClassDef, so a relationship definition is also
			// a class definition, for example on the polymorphic target end of SchemaHasClass.
			m_schema.GetClass("ECRelationshipClassDef").AddBaseClass(m_schema.GetClass("ECClassDef"));

			IECClass constraint = m_schema.GetClass("ECRelationshipConstraintDef");
			// Source and target definitions therefore end up with two bases: the container
			// definition and the constraint definition.
			m_schema.GetClass("ECRelationshipSourceDef").AddBaseClass(constraint);
			m_schema.GetClass("ECRelationshipTargetDef").AddBaseClass(constraint);
			

            // Create the constraint class def
			ECClass constraintClassDef = new ECClass("ConstraintClassDef", true);
            // Built outside the table loop and added directly, so its ClassName and KeyProperties
            // members carry no PropertyCustomAttribute.
            m_schema.AddClass(constraintClassDef);

            // Create the Struct Members
            ECProperty constraintClassName = new ECProperty("ClassName", ECObjects.ECObjects.StringType);
            constraintClassDef.Add(constraintClassName);
            
            IECArrayType keyProperties = new ECArrayType(ECObjects.ECObjects.StringType);
			ECProperty constraintKeyProperties = new ECProperty("KeyProperties", keyProperties);
			constraintClassDef.Add(constraintKeyProperties);

			// An array of ConstraintClassDef struct values, so one source or target definition can
			// list several constraint classes.
			IECArrayType constraintClasses = new ECArrayType(constraintClassDef);
			ECProperty constraintClassesProperty = new ECProperty("ConstraintClasses", constraintClasses);
			// The same ECProperty object is passed to both the source and the target definition.
			m_schema.GetClass("ECRelationshipSourceDef").Add(constraintClassesProperty);
			m_schema.GetClass("ECRelationshipTargetDef").Add(constraintClassesProperty);
          
			// Create the relationships

			// CustomAttributeContainerHasCustomAttribute
			ECRelationshipClass containerHasAttributeRelationship = new ECRelationshipClass("CustomAttributeContainerHasCustomAttribute", null);
			// Each relationship below follows the same steps: label, strength, then each end's
			// polymorphism and role label, the target cardinality, and the classes added to each
			// end; no source cardinality is set in this code.
			containerHasAttributeRelationship.DisplayLabel = "CustomAttributeContainerHasCustomAttribute";
			containerHasAttributeRelationship.Strength = StrengthType.holding;
			containerHasAttributeRelationship.Source.IsPolymorphic = true;
			containerHasAttributeRelationship.Source.RoleLabel = "Contains";
			containerHasAttributeRelationship.Source.AddClass(m_schema.GetClass("CustomAttributeContainerDef"));
			containerHasAttributeRelationship.Target.IsPolymorphic = false;
			containerHasAttributeRelationship.Target.Cardinality = RelationshipCardinality.ZeroMany;
			containerHasAttributeRelationship.Target.RoleLabel = "Contains";
			containerHasAttributeRelationship.Target.AddClass(m_schema.GetClass("CustomAttributeDef"));
			m_schema.AddClass(containerHasAttributeRelationship);
			
			// SchemaHasClass
            ECRelationshipClass schemaHasClass = new ECRelationshipClass("SchemaHasClass", null);
			schemaHasClass.DisplayLabel = "SchemaHasClass";
            schemaHasClass.Strength = StrengthType.holding;
			schemaHasClass.Source.IsPolymorphic = false;
			schemaHasClass.Source.RoleLabel = "Contains";
			schemaHasClass.Source.AddClass(m_schema.GetClass("ECSchemaDef"));
			schemaHasClass.Target.IsPolymorphic = true;
			schemaHasClass.Target.Cardinality = RelationshipCardinality.ZeroMany;
			schemaHasClass.Target.RoleLabel = "Contained";
			schemaHasClass.Target.AddClass(m_schema.GetClass("ECClassDef"));
			m_schema.AddClass(schemaHasClass);

			// ClassHasProperty
            ECRelationshipClass classHasProperty = new ECRelationshipClass("ClassHasProperty", null);
			classHasProperty.DisplayLabel = "ClassHasProperty";
			classHasProperty.Strength = StrengthType.holding;
			classHasProperty.Source.IsPolymorphic = true;
			classHasProperty.Source.RoleLabel = "Contains";
			classHasProperty.Source.AddClass(m_schema.GetClass("ECClassDef"));
			classHasProperty.Target.IsPolymorphic = false;
			classHasProperty.Target.Cardinality = RelationshipCardinality.ZeroMany;
			classHasProperty.Target.RoleLabel = "Contained";
			classHasProperty.Target.AddClass(m_schema.GetClass("ECPropertyDef"));
			m_schema.AddClass(classHasProperty);

			// ClassHasBaseClass
            ECRelationshipClass classHasBaseClass = new ECRelationshipClass("ClassHasBaseClass", null);
			classHasBaseClass.DisplayLabel = "ClassHasBaseClass";
			// This is the only relationship here with referencing strength; the other four are
			// holding.
			classHasBaseClass.Strength = StrengthType.referencing;
			classHasBaseClass.Source.IsPolymorphic = true;
			classHasBaseClass.Source.RoleLabel = "Inherits";
			classHasBaseClass.Source.AddClass(m_schema.GetClass("ECClassDef"));
			classHasBaseClass.Target.IsPolymorphic = true;
			// With ZeroOne, a class definition links to at most one base class through this
			// relationship, even though ECClassDef also carries a BaseClasses string array.
			classHasBaseClass.Target.Cardinality = RelationshipCardinality.ZeroOne;
			classHasBaseClass.Target.RoleLabel = "Derives";
			classHasBaseClass.Target.AddClass(m_schema.GetClass("ECClassDef"));
			m_schema.AddClass(classHasBaseClass);
         
			// RelationshipClassHasSourceTarget
            ECRelationshipClass relationshipHasSourceTarget = new ECRelationshipClass("RelationshipClassHasSourceTarget", null);
			// The display label is copied from the name passed to the constructor, so it reads
			// "RelationshipClassHasSourceTarget" like the literal labels of the other
			// relationships.
			relationshipHasSourceTarget.DisplayLabel = relationshipHasSourceTarget.Name;
            relationshipHasSourceTarget.Strength = StrengthType.holding;
			relationshipHasSourceTarget.Source.IsPolymorphic = false;
			relationshipHasSourceTarget.Source.RoleLabel = "Has";
			relationshipHasSourceTarget.Source.AddClass(m_schema.GetClass("ECRelationshipClassDef"));
			relationshipHasSourceTarget.Target.IsPolymorphic = false;
			relationshipHasSourceTarget.Target.Cardinality = RelationshipCardinality.ZeroOne;
			relationshipHasSourceTarget.Target.RoleLabel = "Owned";
			// The target end lists both the source and the target definition, under a single
			// ZeroOne cardinality.
			relationshipHasSourceTarget.Target.AddClass(m_schema.GetClass("ECRelationshipSourceDef"));
			relationshipHasSourceTarget.Target.AddClass(m_schema.GetClass("ECRelationshipTargetDef"));
			m_schema.AddClass(relationshipHasSourceTarget);
         
		}
    }
}
