#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bentley.EC.Persistence;
using Bentley.ECObjects.Instance;
using Bentley.ECPluginCore.ECSchemaConversion;
using Bentley.EC.Persistence.Query;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Schema.ClassDerivedEnabler;
using Bentley.ECObjects.Instance.ChangeTracking;
using Bentley.Exceptions;
#endregion
namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// Utility class for the simple use of ECQuery
    /// </summary>
    public class ECQueryUtility
    {
        public static IECSchema metaSchema
        {
            // Every query here is built against this meta schema, whose classes describe schemas,
            // classes and properties.
            get { return MetaSchema.Schema; }
        }

        public static ECQuery CreateQueryForClassAllInstances(string searchClass)
        {
            // Empty strings are rejected too, even though the exception type says null.
            if (String.IsNullOrEmpty(searchClass))
                throw new System.ArgumentNullException("SearchClass");

            ECQuery queryECClass = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { searchClass });
            queryECClass.SelectClause.SelectAllProperties = true;
            queryECClass.OrderBy.Add("Name", true);
            return queryECClass;
        }

        public static ECQuery CreateQueryForClassAllInstances(string searchClass, string orderByProperty)
        {
            ECQuery queryECClass = ECQueryUtility.CreateQueryForClassAllInstances(searchClass);
            // The "Name" ordering from the base overload is cleared first. Otherwise the requested
            // property would only be a secondary sort key. An empty or null property name is not
            // checked.
            queryECClass.OrderBy.Clear();
            queryECClass.OrderBy.Add(orderByProperty, true);
            return queryECClass;
        }

        public static ECQuery CreateQueryForInstance(string instanceId, string searchClass)
        {
            if (String.IsNullOrEmpty(instanceId))
                throw new System.ArgumentNullException("InstanceId");

            if (String.IsNullOrEmpty(searchClass))
                throw new System.ArgumentNullException("SearchClass");

            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { searchClass });
            // Restricts the query to exactly one instance id of searchClass.
            query.WhereClause.Add(new ECInstanceIdExpression(new string[] { instanceId }));
            query.SelectClause.SelectAllProperties = true;
            return query;
        }

        public static ECQuery CreateQueryForClassProperties(string classInstanceId)
        {
            if (String.IsNullOrEmpty(classInstanceId))
                throw new System.ArgumentNullException("InstanceId");

            ECQuery queryECProps = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { "ECPropertyDef" });

            // Where - Making sure that ECProperties belong to this class is our concern
            // Also note - query all of inherited ECProperties to display any ECProperty conflicts
            IECRelationshipClass classHasPropertyRelClass = MetaSchema.Schema["ClassHasProperty"] as IECRelationshipClass;
            if (classHasPropertyRelClass == null)
                throw new System.Exception("Unable to find :ClassHasProperty");

            IECClass searchClassDef = metaSchema["ECClassDef"];
            // ClassHasProperty includes inherited properties, so conflicting inherited definitions
            // are also listed. The local-only variant uses ClassHasLocalProperty.
            QueryHelper.WhereRelatedToSpecificInstances(queryECProps, classHasPropertyRelClass, false, RelatedInstanceDirection.Backward, searchClassDef, true, new string[] { classInstanceId });

            queryECProps.SelectClause.SelectAllProperties = true;
            queryECProps.OrderBy.Add("Name", true);

            return queryECProps;
        }
        
        public static ECQuery CreateQueryForLocalClassProperties(string classInstanceId)
        {
            if (String.IsNullOrEmpty(classInstanceId))
                throw new System.ArgumentNullException("InstanceId");

            ECQuery queryECProps = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { "ECPropertyDef" });

            // Where - Making sure that ECProperties belong to this class is our concern
            // Note - here ECProperty is restricted to local properties
            IECRelationshipClass classHasPropertyRelClass = MetaSchema.Schema["ClassHasLocalProperty"] as IECRelationshipClass;
            if (classHasPropertyRelClass == null)
                throw new System.Exception("Unable to find :ClassHasLocalProperty");

            IECClass searchClassDef = metaSchema["ECClassDef"];
            // Backward from the ECClassDef instance gives its properties. The extra flags match
            // the polymorphic form used for relationship classes elsewhere.
            QueryHelper.WhereRelatedToSpecificInstances(queryECProps, classHasPropertyRelClass, false, RelatedInstanceDirection.Backward, searchClassDef, true, new string[] { classInstanceId });

            queryECProps.SelectClause.SelectAllProperties = true;
            queryECProps.OrderBy.Add("Name", true);

            return queryECProps;
        }

        public static ECQuery CreateQueryForClassProperties(string classInstanceId, string orderByProperty)
        {
            ECQuery queryECProps = ECQueryUtility.CreateQueryForClassProperties(classInstanceId);
            // Replaces the default "Name" ordering rather than adding to it.
            queryECProps.OrderBy.Clear();
            queryECProps.OrderBy.Add(orderByProperty, true);
            return queryECProps;
        }

        public static ECQuery CreateQueryForReferenceSchemas(string schemaInstanceId)
        {
            if (String.IsNullOrEmpty(schemaInstanceId))
                throw new System.ArgumentNullException("InstanceId");
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { "ECSchemaReferenceDef" });
            IECRelationshipClass schemaHasSchemaReferenceRelClass = MetaSchema.Schema["SchemaHasSchemaReference"] as IECRelationshipClass;
            if (schemaHasSchemaReferenceRelClass == null)
                throw new System.Exception("Unable to find :SchemaHasSchemaReference");
            IECClass searchClassDef = metaSchema["ECSchemaDef"];
            // No ordering is added, so reference schemas come back in the store's order.
            QueryHelper.WhereRelatedToSpecificInstances(query, schemaHasSchemaReferenceRelClass, RelatedInstanceDirection.Backward, searchClassDef, new string[] { schemaInstanceId });
            query.SelectClause.SelectAllProperties = true;
            return query;
        }

        public static ECQuery CreateQueryForSchemaAllClasses(string schemaInstanceId, string searchClass)
        {
            if (String.IsNullOrEmpty(schemaInstanceId))
                throw new System.ArgumentNullException("InstanceId");

            if (String.IsNullOrEmpty(searchClass))
                throw new System.ArgumentNullException("SearchClass");

            // Create query to retrieve ec classes which belong to this schema and for this instance.
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { searchClass });

            IECRelationshipClass schemaHasClassRelClass = MetaSchema.Schema["SchemaHasClass"] as IECRelationshipClass;
            if (schemaHasClassRelClass == null)
                throw new System.Exception("Unable to find :SchemaHasClass");

            IECClass searchClassDef = metaSchema["ECSchemaDef"];
            // Relationship class definitions use the overload with the extra flags, which the base
            // and derived queries use for polymorphic search. All other search classes use the
            // plain overload.
            if (searchClass == "ECRelationshipClassDef")
                QueryHelper.WhereRelatedToSpecificInstances(query, schemaHasClassRelClass, false, RelatedInstanceDirection.Backward, searchClassDef, true, new string[] { schemaInstanceId });
            else
                QueryHelper.WhereRelatedToSpecificInstances(query, schemaHasClassRelClass, RelatedInstanceDirection.Backward, searchClassDef, new string[] { schemaInstanceId });

            query.SelectClause.SelectAllProperties = true;
            query.OrderBy.Add("Name", true);

            return query;
        }

        public static ECQuery CreateQueryForSchemaAllClasses(string schemaInstanceId, string searchClass, string orderByProperty)
        {
            ECQuery query = ECQueryUtility.CreateQueryForSchemaAllClasses(schemaInstanceId, searchClass);
            // Replaces the default "Name" ordering. The id checks happen in the called overload.
            query.OrderBy.Clear();
            query.OrderBy.Add(orderByProperty, true);
            return query;
        }

        /// <summary>
        /// The id array is not checked. A null or empty array is passed straight to
        /// WhereRelatedToSpecificInstances.
        /// </summary>
        public static ECQuery CreateQueryForSchemaAllClasses(string[] schemaInstanceId, string searchClass)
        {
            if (String.IsNullOrEmpty(searchClass))
                throw new System.ArgumentNullException("SearchClass");

            // Create query to retrieve ec classes which belong to this schema and for this instance.
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { searchClass });

            IECRelationshipClass schemaHasClassRelClass = MetaSchema.Schema["SchemaHasClass"] as IECRelationshipClass;
            if (schemaHasClassRelClass == null)
                throw new System.Exception("Unable to find :SchemaHasClass");

            IECClass searchClassDef = metaSchema["ECSchemaDef"];
            // Same split as the single-id overload. Every id in the array is matched as an owning
            // schema.
            if (searchClass == "ECRelationshipClassDef")
                QueryHelper.WhereRelatedToSpecificInstances(query, schemaHasClassRelClass, false, RelatedInstanceDirection.Backward, searchClassDef, true, schemaInstanceId);
            else
                QueryHelper.WhereRelatedToSpecificInstances(query, schemaHasClassRelClass, RelatedInstanceDirection.Backward, searchClassDef, schemaInstanceId);

            query.SelectClause.SelectAllProperties = true;
            query.OrderBy.Add("Name", true);

            return query;
        }

        public static ECQuery CreateQueryForSchemaAllClasses(string[] schemaInstanceId, string searchClass, string orderByProperty)
        {
            ECQuery query = ECQueryUtility.CreateQueryForSchemaAllClasses(schemaInstanceId, searchClass);
            // Replaces the default "Name" ordering set by the array overload.
            query.OrderBy.Clear();
            query.OrderBy.Add(orderByProperty, true);
            return query;
        }

        /// <summary>
        /// Create query for ECClasses from one or more searchClasses that are the base classes of ECClass with derivedClassInstanceId,
        /// if searchClassSchemaOnly is true, the ECClasses retrieved should be limited to be within the same schema of the derived class
        /// </summary>
        /// <param name="derivedClassInstanceId">Parent class instance id</param>
        /// <param name="searchClassSchemaOnly">if true, searches only the schema that the parent class instance is in</param>
        /// <param name="searchClasses">one or multiple search class names searched</param>
        public static ECQuery CreateQueryForBaseClasses(string derivedClassInstanceId, bool searchClassSchemaOnly, string[] searchClasses)
        {
            if (String.IsNullOrEmpty(derivedClassInstanceId))
                throw new System.ArgumentNullException("InstanceId");

            // A null or empty list throws ArgumentNullException in both cases.
            // ContainsSearchClassInArray below therefore never receives null from here.
            if (searchClasses == null || searchClasses.Length == 0)
                throw new System.ArgumentNullException("SearchClass");

            // Create query to retrieve ec classes which belong to this schema and for this instance.
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, searchClasses);

            // Where RelationshipClassDef.ClassHasBaseClass.Backward = derived ecclass instance id
            // Get all the base class of the derived class to resolve all the inherited custom attributes and constraints
            IECRelationshipClass classHasBaseClassRelClass = MetaSchema.Schema["ClassHasBaseClass"] as IECRelationshipClass;
            if (classHasBaseClassRelClass == null)
                throw new System.Exception("Unable to find :ClassHasBaseClass");

            IECClass searchClassDef = metaSchema["ECClassDef"];

            // This ClassHasBaseClass criterion must be the first WhereClause entry. The
            // polymorphic cast below reads WhereClause[0] as a RelatedCriterion. Backward from the
            // derived class gives its base classes.
            QueryHelper.WhereRelatedToSpecificInstances(query, classHasBaseClassRelClass, RelatedInstanceDirection.Backward, searchClassDef, new string[] { derivedClassInstanceId });

            // If we are looking for relationships, the search need to be polymorphic
            if (ECQueryUtility.ContainsSearchClassInArray(searchClasses, "ECRelationshipClassDef"))
                ((RelatedCriterion)query.WhereClause[0]).RelatedClassSpecifier.IsRelatedPolyMorphic = true;

            // If we are requested to search in the same schema of the derived class
            if (searchClassSchemaOnly == true)
            {
                // Query base class only within the same schema of the derived class
                IECProperty SchemaProp = searchClassDef["Schema"];
                string baseSchemaName = string.Empty;
                string subStr = string.Empty;
                // The first output is the schema name, which is compared against
                // ECClassDef.Schema. The same variable receives both remaining outputs because
                // they are not needed. For example, an id whose schema part is "S" yields
                // baseSchemaName "S".
                InstanceIdWrapper.ParseInstanceID(derivedClassInstanceId, out baseSchemaName, out subStr, out subStr);
                PropertyExpression schemaPropExpr = new PropertyExpression(RelationalOperator.EQ, SchemaProp, baseSchemaName);
                query.WhereClause.Add(schemaPropExpr);
            }
            // No ordering is added for base classes, unlike the derived-class query.
            query.SelectClause.SelectAllProperties = true;

            return query;
        }

        /// <summary>
        /// Create query for ECClasses from one or more searchClasses that are the base classes of ECClass with derivedClassInstanceId,
        /// but limiited to classes within the listed schemas.
        /// </summary>
        /// <param name="derivedClassInstanceId">Parent class instance id</param>
        /// <param name="schemaNames">List of schema names to limit search class</param>
        ///  <param name="searchClasses">one or multiple search class names searched</param>
        public static ECQuery CreateQueryForBaseClasses(string derivedClassInstanceId, string[] schemaNames, string[] searchClasses)
        {
            // Checked before the base query is built. The schema filter is added by this overload,
            // so the flag passed below is false.
            if (schemaNames == null || schemaNames.Length == 0)
                throw new System.ArgumentNullException("schemaName");

            // Base-class lookup without the same-schema filter. The listed schemas are applied
            // next instead.
            ECQuery query = CreateQueryForBaseClasses(derivedClassInstanceId, false, searchClasses);

            // create a where statement to limit search within schemas
            WhereCriteria limitWhereStatement = new WhereCriteria();
            // The criteria object is added first and filled afterwards. One PropertyExpression per
            // schema name is added to it, and the expressions are joined by OR. Each query gets
            // its own new criteria object.
            query.WhereClause.Add(limitWhereStatement);
            foreach (string schemaName in schemaNames)
            {
                IECClass searchClassDef = metaSchema["ECClassDef"];
                IECProperty schemaProp = searchClassDef["Schema"];
                PropertyExpression propExp = new PropertyExpression(RelationalOperator.EQ, schemaProp, schemaName);
                limitWhereStatement.Add(LogicalOperator.OR, propExp);

            }

            return query;
        }

        /// <summary>
        /// Create query for ECClasses from one or more searchClasses that are the derived classes of ECClass with parentClassInstanceId,
        /// if searchClassSchemaOnly is true, the ECClasses retrieved should be limited to be within the same schema of the parent class
        /// </summary>
        /// <param name="parentClassInstanceId">Parent class instance id</param>
        /// <param name="searchClassSchemaOnly">if true, searches only the schema that the parent class instance is in</param>
        /// <param name="searchClasses">one or multiple search class names searched</param>
        public static ECQuery CreateQueryForDerivedClasses(string parentClassInstanceId, bool searchClassSchemaOnly, string[] searchClasses)
        {
            if (String.IsNullOrEmpty(parentClassInstanceId))
                throw new System.ArgumentNullException("InstanceId");

            if (searchClasses == null || searchClasses.Length == 0)
                throw new System.ArgumentNullException("SearchClass");

            // Create query to retrieve ec classes which belong to this schema and for this instance.
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, searchClasses);

            // Where RelationshipClassDef.ClassHasBaseClass.Forward = parent ecclass instance id
            // Get all the classes derived from the parent class
            IECRelationshipClass classHasBaseClassRelClass = MetaSchema.Schema["ClassHasBaseClass"] as IECRelationshipClass;
            if (classHasBaseClassRelClass == null)
                throw new System.Exception("Unable to find :ClassHasBaseClass");

            IECClass searchClassDef = metaSchema["ECClassDef"];
            // Forward from the parent class gives the classes that derive from it. This is the
            // reverse of the base-class query. It must stay WhereClause[0] for the cast below.
            QueryHelper.WhereRelatedToSpecificInstances(query, classHasBaseClassRelClass, RelatedInstanceDirection.Forward, searchClassDef, new string[] { parentClassInstanceId });

            // If we are looking for relationships, the search need to be polymorphic
            if (ECQueryUtility.ContainsSearchClassInArray(searchClasses, "ECRelationshipClassDef"))
                ((RelatedCriterion)query.WhereClause[0]).RelatedClassSpecifier.IsRelatedPolyMorphic = true;

            // If we are requested to search in the same schema of the parent class
            if (searchClassSchemaOnly == true)
            {
                // Query derived class only within the same schema of the parent class
                IECProperty SchemaProp = searchClassDef["Schema"];
                string baseSchemaName = string.Empty;
                string subStr = string.Empty;
                // Only the schema name part of the parent id is kept. It limits derived classes to
                // that schema.
                InstanceIdWrapper.ParseInstanceID(parentClassInstanceId, out baseSchemaName, out subStr, out subStr);
                PropertyExpression schemaPropExpr = new PropertyExpression(RelationalOperator.EQ, SchemaProp, baseSchemaName);
                query.WhereClause.Add(schemaPropExpr);
            }
            query.SelectClause.SelectAllProperties = true;
            query.OrderBy.Add("Name", true);

            return query;
        }

        public static ECQuery CreateQueryForDerivedClasses(string parentClassInstanceId, bool searchClassSchemaOnly, string[] searchClasses, string orderByProperty)
        {
            ECQuery query = CreateQueryForDerivedClasses(parentClassInstanceId, searchClassSchemaOnly, searchClasses);
            // Replaces the default "Name" ordering added by the derived-class query.
            query.OrderBy.Clear();
            query.OrderBy.Add(orderByProperty, true);
            return query;
        }

        public static ECQuery CreateQueryForCustomAttributeClasses()
        {
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { "ECClassDef" });

            IECClass searchClassDef = MetaSchema.Schema["ECClassDef"];
            IECProperty isCustomAttriProp = searchClassDef["IsCustomAttributeClass"];
            // Selects every ECClassDef whose IsCustomAttributeClass is true, across all schemas.
            QueryHelper.WherePropertyExpressions(query, isCustomAttriProp, RelationalOperator.EQ, true);

            query.SelectClause.SelectAllProperties = true;

            return query;
        }

        public static ECQuery CreateQueryForClassesWithCustomAttributeValue(string customAttributeValueString)
        {
            // An empty string is not rejected here, so it goes on to parsing.
            if (null == customAttributeValueString)
                throw new System.ArgumentNullException("customAttributeValueString");

            string schemaName = string.Empty, customAttributeName = string.Empty, customAttributePropertyName = string.Empty;
            string customAttributePropertyValue = string.Empty;
            InstanceIdWrapper.CustomAttributeLevel level = InstanceIdWrapper.CustomAttributeLevel.noLevel;
            // The value string must parse into schema, attribute, property, level and value. If it
            // does not, ArgumentException is thrown, and none of the five filters is added.
            if (!InstanceIdWrapper.ParseCustomAttributeValueString(customAttributeValueString, out schemaName, out customAttributeName, out customAttributePropertyName, out level, out customAttributePropertyValue))
                throw new System.ArgumentException("customAttributeValueString");



            // Create ECLassDef Custom Attribute instances
            // Query for all custom attributes based on criteria


            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { "CustomAttributeDef" });

            // The five equality filters are all added to the same query. No select clause or
            // ordering is set here, unlike the other builders.
            QueryHelper.WherePropertyExpressions(query, "Schema", RelationalOperator.EQ, schemaName);
            QueryHelper.WherePropertyExpressions(query, "CustomAttributeName", RelationalOperator.EQ, customAttributeName);
            QueryHelper.WherePropertyExpressions(query, "CustomAttributePropertyName", RelationalOperator.EQ, customAttributePropertyName);
            QueryHelper.WherePropertyExpressions(query, "CustomAttributePropertyValue", RelationalOperator.EQ, customAttributePropertyValue);
            QueryHelper.WherePropertyExpressions(query, "CustomAttributeLevel", RelationalOperator.EQ, level);

            return query;
        }

        public static ECQuery CreateQueryForNonRootClasses(string schemainstanceId, string searchClass)
        {
            // Only null is rejected. An empty id or a null searchClass is passed straight to the
            // query helpers.
            if (null == schemainstanceId)
                throw new System.ArgumentNullException("instanceId");

            string schemaName = string.Empty, subStr = string.Empty, schemaIdStr = string.Empty;
            // Only the first output, the schema name, is read back. schemaName and schemaIdStr are
            // not used later in this method.
            InstanceIdWrapper.ParseInstanceID(schemainstanceId, out schemaName, out subStr, out schemaIdStr);

            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { searchClass });

            // The three values are the related property, the operator and the value that
            // WhereRelatedPropertyExpressions turns into a related criterion. That criterion's
            // inner criteria are cleared further down, so this value only shapes the criterion and
            // never filters results.
            object[] classHasBaseClassPropValue = new object[3] { MetaSchema.Schema["ECClassDef"]["Schema"], RelationalOperator.EQ, "a" };

            // This second query is never run. It only builds the SchemaHasClass criterion, which
            // is then moved into the first query's related criterion.
            ECQuery queryClassHasBase = new ECQuery();
            queryClassHasBase.SearchClasses.Add(new SearchClass(MetaSchema.Schema["ECClassDef"]));
            // This adds the ClassHasBaseClass related criterion as WhereClause[0]. The casts below
            // rely on it being the first and only entry at that point.
            QueryHelper.WhereRelatedPropertyExpressions(query, MetaSchema.Schema, "ClassHasBaseClass", RelatedInstanceDirection.Forward, "ECClassDef", classHasBaseClassPropValue);
            // To speed up search, filter ECClassDef.Schema = ECSchemaDef
            QueryHelper.WhereRelatedToSpecificInstances(queryClassHasBase, MetaSchema.Schema["SchemaHasClass"] as IECRelationshipClass, true, RelatedInstanceDirection.Backward, MetaSchema.Schema["ECSchemaDef"], true, new string[] { schemainstanceId });

            ((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria.Clear();
            ((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria.Add(queryClassHasBase.WhereClause[0]);

            // Relationship classes get an extra IsRelationshipClass = true test on the related
            // class. Both the base-class step and the nested schema step are made polymorphic, so
            // relationship definitions stored under ECRelationshipClassDef are matched too.
            // RelatedWhereCriteria[0] is the SchemaHasClass criterion moved in above.
            if (searchClass == "ECRelationshipClassDef")
            {
                ((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria.Add(new PropertyExpression(RelationalOperator.EQ, MetaSchema.Schema["ECRelationshipClassDef"]["IsRelationshipClass"], true));
                ((RelatedCriterion)query.WhereClause[0]).RelatedClassSpecifier.IsRelatedPolyMorphic = true;
                ((RelatedCriterion)((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria[0]).RelatedClassSpecifier.IsRelatedPolyMorphic = true;
            }

            query.SelectClause.SelectAllProperties = true;

            return query;
        }

        public static ECQuery CreateQueryForNonRootClasses(string[] schemainstanceId, string searchClass)
        {
            if (null == schemainstanceId)
                throw new System.ArgumentNullException("instanceId");

            // Create query to retrieve ec classes which belong to this schema and for this instance.
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, new string[] { searchClass });

            // Same construction as the single-schema overload, except the SchemaHasClass criterion
            // matches any of the given schema instance ids.
            object[] classHasBaseClassPropValue = new object[3] { MetaSchema.Schema["ECClassDef"]["Schema"], RelationalOperator.EQ, "a" };

            ECQuery queryClassHasBase = new ECQuery();
            queryClassHasBase.SearchClasses.Add(new SearchClass(MetaSchema.Schema["ECClassDef"]));
            QueryHelper.WhereRelatedPropertyExpressions(query, MetaSchema.Schema, "ClassHasBaseClass", RelatedInstanceDirection.Forward, "ECClassDef", classHasBaseClassPropValue);
            // To speed up search, filter ECClassDef.Schema = ECSchemaDef
            QueryHelper.WhereRelatedToSpecificInstances(queryClassHasBase, MetaSchema.Schema["SchemaHasClass"] as IECRelationshipClass, true, RelatedInstanceDirection.Backward, MetaSchema.Schema["ECSchemaDef"], true, schemainstanceId);

            ((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria.Clear();
            ((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria.Add(queryClassHasBase.WhereClause[0]);
            // Same relationship handling as the single-schema overload. RelatedWhereCriteria[0]
            // must still be the moved SchemaHasClass criterion.
            if (searchClass == "ECRelationshipClassDef")
            {
                ((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria.Add(new PropertyExpression(RelationalOperator.EQ, MetaSchema.Schema["ECRelationshipClassDef"]["IsRelationshipClass"], true));
                ((RelatedCriterion)query.WhereClause[0]).RelatedClassSpecifier.IsRelatedPolyMorphic = true;
                ((RelatedCriterion)((RelatedCriterion)query.WhereClause[0]).RelatedWhereCriteria[0]).RelatedClassSpecifier.IsRelatedPolyMorphic = true;
            }

            query.SelectClause.SelectAllProperties = true;

            return query;
        }

        private static bool ContainsSearchClassInArray(string[] searchClassesArray, string searchClass)
        {
            // An empty array returns false. A null array would throw, so callers check for null
            // first. The comparison is ordinal and case-sensitive.
            if (searchClassesArray.Length > 0)
            {
                foreach (string searchClassName in searchClassesArray)
                    if (searchClass == searchClassName)
                        return true;
            }

            return false;
        }
    }
}
