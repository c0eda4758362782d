/*
 * Answers ClassEditor metadata queries by building result instances from the workspace's loaded EC
 * schemas instead of reading a database. The queries cover properties, schemas, supplemental
 * schemas, schema references, and the schema-has-class and class-has-property relationships. Most
 * Select methods gather candidates from Workspace.Schemas and then Workspace.SupplementedSchemas,
 * passing false for the first and true for the second as the supplemented flag of the Fill
 * helpers. An EvaluationHelper then filters the candidates against the where criteria, and some
 * methods also trim each result to the select criteria. IsQueryForPropertiesOfClass lets
 * SelectProperties resolve class-properties queries directly; the other Is predicates classify
 * further query shapes. Every method is static and reads the shared Workspace and
 * _metaSchemaECModel state.
 */
using System;
using System.Collections.Generic;

using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.XML;
using Bentley.ECSchemaPluginCore;
using Bentley.Exceptions;
using Bentley.ECSystem;
using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Mapping;
using Bentley.EC.Persistence.Query;
using Bentley.EC.Persistence.Connection;
using Bentley.EC.Persistence.FileAccess;

namespace Bentley.EC.ClassEditor.Persistence
    {
    /// <summary>
    /// ReadIECSchema contains methods to query the ClassEditor model.
    /// </summary>
    internal partial class ReadIECSchema
        {
        // Since some of the EC metadata is not physically represented in the database but is derived at runtime,
        // a lot of the queries will not be executed the way ECCER sends them down.
        // The queries are instead intercepted so that instead of using the database, we query the existent EC schemas
        // to obtain the necessary data.

        private static List<IECInstance> SelectProperties(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            // Results are keyed by InstanceId, so a property reached more than once is kept only
            // once and the first instance added wins. This can happen through repeated ids, or
            // through a primary and a supplemented schema whose results share an id.
            Dictionary<string, IECInstance> propQueryResults = new Dictionary<string, IECInstance>();
            List<IECInstance> queryResults = new List<IECInstance>();

            // Only the full-scan fallback below reads this array; the recognised shapes look
            // schemas up by name.
            IECSchema[] schemas = Workspace.Schemas;

            // Set when a recognised query shape has already narrowed the candidates. In that case
            // the where criteria are not evaluated again at the end, and only the select criteria
            // are applied.
            bool foundQueryInCache = false;

            // We are either querying for properties
            if (1 == whereCriteria.Count)
                {
                // Three single-criterion shapes are resolved directly: a class-properties related
                // query on class ids, a set of property ids, or a TypeName equality test. Any
                // other single criterion falls through to the full scan.
                WhereCriterion whereCriterion = whereCriteria[0];
                if (whereCriterion is RelatedCriterion)
                    {
                    RelatedCriterion relatedCriteria = whereCriterion as RelatedCriterion;
                    string propertyRelationshipName;
                    if (IsQueryForPropertiesOfClass(relatedCriteria, out propertyRelationshipName))
                        {
                        // A null property expression means every property that the relationship
                        // yields is kept.
                        FillQueryForPropertiesOfClass(relatedCriteria, null, propertyRelationshipName, propQueryResults);
                        foundQueryInCache = true;
                        }
                    }
                else if (whereCriterion is ECInstanceIdExpression) // If component inspector is requesting a property
                    {
                    ECInstanceIdExpression instanceIdExpression = whereCriterion as ECInstanceIdExpression;
                    // Each id names one property through its schema, class and property parts. An
                    // id that resolves to no schema, class or property is skipped without error.
                    foreach (string instanceId in instanceIdExpression.InstanceIdSet)
                        {
                        // An empty or incompletely parsed id ends the whole query with an empty
                        // list, dropping any properties already collected from earlier ids in the
                        // set.
                        if (string.IsNullOrEmpty(instanceId))
                            {
                            return queryResults;
                            }

                        string schemaName = string.Empty;
                        string className = string.Empty;
                        string name = string.Empty;

                        InstanceIdWrapper.ParseInstanceID(instanceId, out schemaName, out className, out name);
                        if (string.IsNullOrEmpty(schemaName) || string.IsNullOrEmpty(className) || string.IsNullOrEmpty(name))
                            {
                            return queryResults;
                            }

                        // The consolidated form of the id is passed in the FillPropertyQueryResult
                        // slot that the full scan fills with false for primary schemas and true
                        // for supplemented ones.
                        bool consolidated = InstanceIdWrapper.IsConsolidated(instanceId);
                        IECSchema specifiedSchema = Workspace.GetSchemaFromWholeList(schemaName, true);
                        IECClass specifiedClass = null;
                        IECProperty specifiedProperty = null;
                        if (null != specifiedSchema)
                            specifiedClass = specifiedSchema[className];
                        if (null != specifiedClass)
                            specifiedProperty = specifiedClass[name];
                        if (null != specifiedSchema && null != specifiedClass && null != specifiedProperty)
                            {
                            IECInstance specificPropertyQueryResult = FillPropertyQueryResult(specifiedClass, specifiedProperty, specifiedSchema.FullName, consolidated);
                            if (!propQueryResults.ContainsKey(specificPropertyQueryResult.InstanceId))
                                {
                                propQueryResults.Add(specificPropertyQueryResult.InstanceId, specificPropertyQueryResult);
                                }
                            }
                        }
                    // Set even when no id resolved, so an unmatched id set returns an empty list
                    // instead of falling back to all properties.
                    foundQueryInCache = true;
                    }
                else if (whereCriterion is PropertyExpression)
                    {
                    PropertyExpression propExpression = whereCriterion as PropertyExpression;
                    // Only an EqualTo test on TypeName is answered here. For example, TypeName =
                    // "string" keeps every property whose GetTypeName result is "string". Other
                    // operators or left sides fall through to the full scan and generic
                    // evaluation.
                    if ("TypeName" == propExpression.LeftSideString && RelationalOperator.EqualTo == propExpression.Operator)
                        {
                        // Primary schemas are searched before supplemented ones, so when ids
                        // collide the primary result is the one kept.
                        AddPropertiesMatchingExpression(Workspace.Schemas, propExpression, propQueryResults, false);
                        AddPropertiesMatchingExpression(Workspace.SupplementedSchemas, propExpression, propQueryResults, true);
                        foundQueryInCache = true;
                        }
                    }
                }
            else if (2 == whereCriteria.Count)
                {
                // Two-criterion shape: a class-properties related query followed by a property
                // filter, for example ClassHasLocalProperty on one class id plus a property test.
                // FillQueryForPropertiesOfClass applies the filter per property. Criteria given in
                // the other order are not recognised and take the full scan.
                WhereCriterion firstWhereCriterion = whereCriteria[0];
                WhereCriterion secondWhereCriterion = whereCriteria[1];
                RelatedCriterion relatedCriteria = firstWhereCriterion as RelatedCriterion;
                PropertyExpression propertyExpression = secondWhereCriterion as PropertyExpression;
                if (null != relatedCriteria && null != propertyExpression)
                    {
                    string propertyRelationshipName;
                    if (IsQueryForPropertiesOfClass(relatedCriteria, out propertyRelationshipName))
                        {
                        FillQueryForPropertiesOfClass(relatedCriteria, propertyExpression, propertyRelationshipName, propQueryResults);
                        foundQueryInCache = true;
                        }
                    }
                }

            // Fallback: a result is built for every property of every class, first in all primary
            // schemas and then in all supplemented schemas. The where criteria decide below which
            // results survive.
            if (!foundQueryInCache)
                {
                // Request for all properties.
                foreach (IECSchema schema in schemas)
                    {
                    foreach (IECClass classDef in schema)
                        {
                        foreach (IECProperty propertyDef in classDef)
                            {
                            IECInstance propertyQueryResult = FillPropertyQueryResult(classDef, propertyDef, schema.FullName, false);
                            if (!propQueryResults.ContainsKey(propertyQueryResult.InstanceId))
                                {
                                propQueryResults.Add(propertyQueryResult.InstanceId, propertyQueryResult);
                                }
                            }
                        }
                    }

                IECSchema[] supplementedSchemas = Workspace.SupplementedSchemas;

                foreach (IECSchema schema in supplementedSchemas)
                    {
                    foreach (IECClass classDef in schema)
                        {
                        foreach (IECProperty propertyDef in classDef)
                            {
                            IECInstance propertyQueryResult = FillPropertyQueryResult(classDef, propertyDef, schema.FullName, true);
                            if (!propQueryResults.ContainsKey(propertyQueryResult.InstanceId))
                                {
                                propQueryResults.Add(propertyQueryResult.InstanceId, propertyQueryResult);
                                }
                            }
                        }
                    }

                }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            // Dictionary enumeration order is not a defined order, so the order of results is not
            // guaranteed.
            foreach(KeyValuePair<string,IECInstance> kvp in propQueryResults)
                {
                // On a recognised path the candidates already match the query shape, so they are
                // only projected to the selected properties. The full scan instead relies on
                // EvaluateWhereCriteria against the meta-schema model.
                if (foundQueryInCache)
                    {
                    queryResults.Add (FilterECInstanceWithSelectCriteria (kvp.Value, selectCriteria));
                    }
                else
                    {
                    if (evaluationHelper.EvaluateWhereCriteria (_metaSchemaECModel, kvp.Value, whereCriteria))
                        {
                        queryResults.Add (FilterECInstanceWithSelectCriteria (kvp.Value, selectCriteria));
                        }
                    }
                }
            return queryResults;
            }

        /// <summary>
        /// Adds a result to the shared dictionary for each property, in the given schemas, whose
        /// GetTypeName result exactly matches one of the expression's right-side strings.
        /// string.Equals here is ordinal and case-sensitive. isSupplemented is passed straight to
        /// FillPropertyQueryResult. Existing keys are left untouched, so calling for primary
        /// schemas first keeps the primary results when ids collide.
        /// </summary>
        private static void AddPropertiesMatchingExpression(IEnumerable<IECSchema> schemasToSearch,
                                                                PropertyExpression propExpression,
                                                                Dictionary<string, IECInstance> preFilteredQueriedInstances,
                                                                bool isSupplemented)
            {
            foreach (IECSchema schema in schemasToSearch)
                {
                string fullSchemaName = schema.FullName;
                foreach (IECClass classDef in schema)
                    {
                    foreach (IECProperty propDef in classDef)
                        {
                        string typeName = GetTypeName (propDef.Type);
                        // A property that matches several right-side values produces the same id
                        // each time and is added only once.
                        foreach (string rightSideString in propExpression.RightSide as string[])
                            {
                            if (string.Equals (typeName, rightSideString))
                                {
                                IECInstance prop = FillPropertyQueryResult (classDef, propDef, fullSchemaName, isSupplemented);
                                if (!preFilteredQueriedInstances.ContainsKey (prop.InstanceId))
                                    {
                                    preFilteredQueriedInstances.Add (prop.InstanceId, prop);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Fills the dictionary with the properties of each class named by the id expression inside
        /// the related criterion. The relationship name chooses the properties: local only,
        /// inherited only, or all. Callers first confirm the shape with
        /// IsQueryForPropertiesOfClass, which ensures the single related criterion is an
        /// ECInstanceIdExpression for the cast below. When propertyExpression is non-null, each
        /// built instance must also satisfy it.
        /// </summary>
        private static void FillQueryForPropertiesOfClass(RelatedCriterion relatedCriteria, PropertyExpression propertyExpression, string propertyRelationshipName, Dictionary<string, IECInstance> preFilteredQueriedInstances)
            {
            // Checks to see if we're querying for the properties of a specific class
            ECInstanceIdExpression instanceIdExpression = relatedCriteria.RelatedWhereCriteria[0] as ECInstanceIdExpression;
            foreach (string instanceId in instanceIdExpression.InstanceIdSet)
                {
                // An empty id stops processing of the remaining ids, but properties already added
                // from earlier ids stay in the dictionary.
                if (string.IsNullOrEmpty(instanceId))
                    {
                    break;
                    }

                string schemaName = string.Empty;
                string className = string.Empty;
                string name = string.Empty;

                InstanceIdWrapper.ParseInstanceID(instanceId, out schemaName, out className, out name);
                // Only the schema and class parts are required, because this id names a class; any
                // property part is ignored.
                if (string.IsNullOrEmpty(schemaName) || string.IsNullOrEmpty(className))
                    {
                    break;
                    }

                bool consolidated = InstanceIdWrapper.IsConsolidated(instanceId);
                IECSchema specifiedSchema = Workspace.GetSchemaFromWholeList(schemaName, true);

                // at this point, if the schema name is not valid it must be a reference to a standard schema
                if (null == specifiedSchema)
                    {
                    // The fallback compares the parsed name with each standard schema's Name and
                    // takes the first hit. A name found in neither place leaves the schema null,
                    // so that id contributes nothing.
                    foreach (IECSchema schema in Workspace.StandardSchemas)
                        {
                        if (schema.Name == schemaName)
                            {
                            specifiedSchema = schema;
                            break;
                            }
                        }
                    }

                IECClass specifiedClass = null;
                if (null != specifiedSchema)
                    specifiedClass = specifiedSchema[className];

                // We need all the class's properties.
                if (null != specifiedClass)
                    {
                    // ClassHasLocalProperty uses GetEnumerator(false). ClassHasProperty and
                    // ClassHasInheritedProperty both use the default enumerator, and the inherited
                    // case then drops the properties the class declares itself.
                    bool getInheritedOnly = false;
                    IEnumerator<IECProperty> enumerator = null;

                    if ("ClassHasLocalProperty" == propertyRelationshipName)
                        {
                        enumerator = specifiedClass.GetEnumerator(false);
                        }
                    else
                        {
                        enumerator = specifiedClass.GetEnumerator();
                        getInheritedOnly = ("ClassHasInheritedProperty" == propertyRelationshipName);
                        }

                    EvaluationHelper evaluationHelper = new EvaluationHelper();

                    while (enumerator.MoveNext())
                        {
                        IECProperty propertyDef = enumerator.Current;
                        // Example: class B derives from A, A declares P and B declares Q, and the
                        // default enumerator yields both. An inherited-only query on B keeps P and
                        // skips Q, because Q.ClassDefinition is B itself.
                        if (getInheritedOnly && Object.ReferenceEquals(propertyDef.ClassDefinition, specifiedClass))
                            continue;

                        // The result is built with the queried class, not the declaring class, so
                        // an inherited property is reported under the class that was asked about.
                        IECInstance specificPropertyQueryResult = FillPropertyQueryResult(specifiedClass, propertyDef, specifiedSchema.FullName, consolidated);
                        // The expression is tested on the built result instance, so it refers to
                        // the result's properties rather than to the IECProperty.
                        if (null != propertyExpression &&
                            !evaluationHelper.EvaluateExpression(specificPropertyQueryResult, propertyExpression))
                            {
                            continue;
                            }
                        if (!preFilteredQueriedInstances.ContainsKey(specificPropertyQueryResult.InstanceId))
                            {
                            preFilteredQueriedInstances.Add(specificPropertyQueryResult.InstanceId, specificPropertyQueryResult);
                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Recognises a related query for the properties of classes named by id. It requires
        /// exactly one related where criterion, the relationship ClassHasProperty,
        /// ClassHasLocalProperty or ClassHasInheritedProperty, and that criterion to be an
        /// ECInstanceIdExpression. The relationship name is set once the count check passes, even
        /// when false is returned later; it is null only when the count is wrong.
        /// </summary>
        static bool IsQueryForPropertiesOfClass(RelatedCriterion relatedCriteria, out string propertyRelationshipName)
            {
            if (1 != relatedCriteria.RelatedWhereCriteria.Count)
                {
                propertyRelationshipName = null;
                return false;
                }

            propertyRelationshipName = relatedCriteria.RelatedClassSpecifier.RelationshipClass.Name;
            if ("ClassHasProperty" != propertyRelationshipName &&
                "ClassHasLocalProperty" != propertyRelationshipName &&
                 "ClassHasInheritedProperty" != propertyRelationshipName)
                {
                return false;
                }

            if (relatedCriteria.RelatedWhereCriteria[0] is ECInstanceIdExpression)
                {
                return true;
                }

            return false;
            }

        /// <summary>
        /// Returns true only when every where criterion is a ClassHasProperty related criterion,
        /// collecting them in order; an empty criteria list returns true with an empty list. On
        /// false, the out list holds the criteria accepted before the first mismatch, so callers
        /// must check the return value before using it.
        /// </summary>
        static bool IsQueryForClassThatMayHavePropertyExpressions (WhereCriteria whereCriteria, out List<RelatedCriterion> propertyCriteria)
            {
            int whereCriteriaCount = whereCriteria.Count;

            // The capacity equals the criteria count, since at most one entry is added per
            // criterion.
            propertyCriteria = new List<RelatedCriterion> (whereCriteriaCount);

            for (int i = 0; i < whereCriteriaCount; i++)
                {
                RelatedCriterion relatedCriteria = whereCriteria[i] as RelatedCriterion;
                if (null == relatedCriteria)
                    {
                    return false;
                    }

                string propertyRelationshipName = relatedCriteria.RelatedClassSpecifier.RelationshipClass.Name;
                if ("ClassHasProperty" != propertyRelationshipName)
                    {
                    return false;
                    }

                propertyCriteria.Add (relatedCriteria);
                }

            return true;
            }

        /// <summary>
        /// Recognises a Backward ClassHasBaseClass traversal whose related class is ECClassDef and
        /// whose first related where criterion is an ECInstanceIdExpression.
        /// RelatedWhereCriteria[0] is read without a count check, so the related criterion must
        /// hold at least one where criterion. Any further related criteria are not examined.
        /// </summary>
        static bool IsQueryForBaseClasses(RelatedCriterion relatedCriteria)
            {
            if (relatedCriteria.RelatedClassSpecifier.RelationshipClass.Name != "ClassHasBaseClass")
                return false;

            if (relatedCriteria.RelatedClassSpecifier.RelatedClass.Name != "ECClassDef")
                return false;

            if (relatedCriteria.RelatedClassSpecifier.RelatedDirection != RelatedInstanceDirection.Backward)
                return false;

            if ((relatedCriteria.RelatedWhereCriteria[0] as ECInstanceIdExpression) != null)
                return true;

            return false;
            }

        /// <summary>
        /// Recognises a query whose first criterion is a ClassHasBaseClass related query on exactly
        /// one class id, followed by one or more ClassHasProperty related criteria. For example,
        /// [ClassHasBaseClass on id X, ClassHasProperty, ClassHasProperty] returns true with the
        /// expression for X and two property criteria. The out values are not reset on failure:
        /// classIdExpression may already be set and propertyCriteria partly filled when false is
        /// returned.
        /// </summary>
        static bool IsQueryForDerivedClassesWithCommonPropertyDisplayLabels(WhereCriteria whereCriteria, out ECInstanceIdExpression classIdExpression, out List<RelatedCriterion> propertyCriteria)
            {
            classIdExpression = null;
            propertyCriteria = null;
            // Fewer than two criteria cannot hold both the base-class part and a property part.
            if (whereCriteria.Count < 2)
                return false;

            RelatedCriterion relatedCriteria = whereCriteria[0] as RelatedCriterion;
            if (null == relatedCriteria)
                return false;

            if (relatedCriteria.RelatedWhereCriteria.Count != 1)
                return false;

            classIdExpression = relatedCriteria.RelatedWhereCriteria[0] as ECInstanceIdExpression;
            if (null == classIdExpression)
                return false;

            string propertyRelationshipName = relatedCriteria.RelatedClassSpecifier.RelationshipClass.Name;
            if ("ClassHasBaseClass" != propertyRelationshipName)
                return false;

            propertyCriteria = new List<RelatedCriterion>();

            // The loop starts at 1 because index 0 is the base-class criterion already checked.
            for (int i = 1; i < whereCriteria.Count; i++)
                {
                RelatedCriterion relatedCriteriaPropertyQuery = whereCriteria[i] as RelatedCriterion;
                if (null == relatedCriteriaPropertyQuery)
                    return false;

                string otherPropertyRelationshipName = relatedCriteriaPropertyQuery.RelatedClassSpecifier.RelationshipClass.Name;
                if ("ClassHasProperty" != otherPropertyRelationshipName)
                    return false;

                propertyCriteria.Add(relatedCriteriaPropertyQuery);
                }

            return true;
            }

        /// <summary>
        /// Returns schema instances either for one schema named by a single id, or for every
        /// primary and supplemented schema. Unlike SelectProperties, the where criteria are
        /// evaluated in both cases before the select criteria trim each result.
        /// </summary>
        private static List<IECInstance> SelectSchemas(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            List<IECInstance> SchemaQueryResults = new List<IECInstance>();
            List<IECInstance> queryResults = new List<IECInstance>();

            bool foundQueryInCache = false;

            // We are either querying for schemas
            if (1 == whereCriteria.Count)
                {
                WhereCriterion whereCriterion = whereCriteria[0];
                // Only a single ECInstanceIdExpression is resolved directly, and its id is read
                // from RightSideString, so one id is handled rather than a set.
                if (whereCriterion is Expression)
                    {
                    if (whereCriterion is ECInstanceIdExpression)
                        {
                        ECInstanceIdExpression instanceIdExpression = whereCriterion as ECInstanceIdExpression;
                        string instanceId = instanceIdExpression.RightSideString;
                        if (string.IsNullOrEmpty(instanceId))
                            {
                            return queryResults;
                            }

                        string schemaName = string.Empty;
                        string className = string.Empty;
                        string name = string.Empty;

                        InstanceIdWrapper.ParseInstanceID(instanceId, out schemaName, out className, out name);
                        // A schema id must have a schema part and no class or property part. An id
                        // that names a class or property makes the method return null rather than
                        // an empty list, so callers must handle null.
                        if (string.IsNullOrEmpty(schemaName) || !string.IsNullOrEmpty(className) || !string.IsNullOrEmpty(name))
                            {
                            return null;
                            }

                        bool consolidated = InstanceIdWrapper.IsConsolidated(instanceId);
                        // This call uses the one-argument GetSchemaFromWholeList, whereas the
                        // property paths pass true. An unknown name leaves no candidates but still
                        // counts as handled, so there is no fallback to all schemas.
                        IECSchema schemaToCheck = Workspace.GetSchemaFromWholeList(schemaName);
                        if (null != schemaToCheck)
                            {
                            SchemaQueryResults.Add(FillSchemaQueryResult(schemaToCheck, consolidated));
                            }
                        foundQueryInCache = true;
                        }
                    }
                }

            if (!foundQueryInCache)
                {
                // Full enumeration: primary schemas are built with false, supplemented schemas
                // with true.
                IECSchema[] schemas = Workspace.Schemas;
                foreach (IECSchema schemaDef in schemas)
                    {
                    SchemaQueryResults.Add(FillSchemaQueryResult(schemaDef, false));
                    }

                IECSchema[] supplementedSchemas = Workspace.SupplementedSchemas;

                foreach (IECSchema supSchemaDef in supplementedSchemas)
                    {
                    SchemaQueryResults.Add(FillSchemaQueryResult(supSchemaDef, true));
                    }
                }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance prop in SchemaQueryResults)
                {
                if (evaluationHelper.EvaluateWhereCriteria(_metaSchemaECModel, prop, whereCriteria))
                    {
                    queryResults.Add(FilterECInstanceWithSelectCriteria(prop, selectCriteria));
                    }
                }
            return queryResults;
            }

        /// <summary>
        /// Builds one instance for each supplemental schema listed in the workspace cache entry of
        /// each supplemented schema. The entry is looked up by the supplemented schema's full name.
        /// Every result is built with the flag true, and results are then filtered by the where
        /// criteria and trimmed by the select criteria. A supplemented schema with two supplemental
        /// entries contributes two results.
        /// </summary>
        private static List<IECInstance> SelectSupplementalSchemas(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            List<IECInstance> SchemaQueryResults = new List<IECInstance>();
            List<IECInstance> queryResults = new List<IECInstance>();

            IECSchema[] supplementedSchemas = Workspace.SupplementedSchemas;
            foreach (IECSchema supSchemaDef in supplementedSchemas)
                {
                ECClassEditorWorkspace.CVEntry supSchCacheValue = Workspace.GetCVEntryfromCVListByPrimarySchemaFullName (supSchemaDef.FullName);

                // The instance is built from the entry's ECSchema, not from the supplemented
                // schema being iterated.
                foreach (ECClassEditorWorkspace.Entry supSchemaTupleValue in supSchCacheValue.SupplementalSchemasEntries)
                    {
                    SchemaQueryResults.Add(FillSupplementalSchemaQueryResult (supSchemaTupleValue.ECSchema, true));
                    }
                }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance prop in SchemaQueryResults)
                {
                if (evaluationHelper.EvaluateWhereCriteria(_metaSchemaECModel, prop, whereCriteria))
                    {
                    queryResults.Add(FilterECInstanceWithSelectCriteria(prop, selectCriteria));
                    }
                }
            return queryResults;
            }
        /// <summary>
        /// Lists each schema referenced by any primary or supplemented schema once, deduplicated by
        /// InstanceId, then applies the where and select criteria. A record carries only the
        /// referenced schema, not the schema holding the reference; SelectSchemaHasSchemaReference
        /// produces the pairs.
        /// </summary>
        private static List<IECInstance> SelectSchemaReferences(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            List<IECInstance> SchemaQueryResults = new List<IECInstance>();
            List<IECInstance> queryResults = new List<IECInstance>();

            IECSchema[] schemas = Workspace.Schemas;
            foreach (IECSchema schemaDef in schemas)
                {
                foreach (IECSchema referencedSchemaDef in schemaDef.GetReferencedSchemas ())
                    {
                    IECInstance schemaRef = FillReferenceSchemaQueryResult (referencedSchemaDef);
                    // The deduplication scans the list linearly for each reference, so a schema
                    // referenced by five schemas is still listed once.
                    if (!InstanceExistsInList (schemaRef, SchemaQueryResults))
                        {
                        SchemaQueryResults.Add (schemaRef);
                        }
                    }
                }

            IECSchema[] supplementedSchemas = Workspace.SupplementedSchemas;

            foreach (IECSchema supSchemaDef in supplementedSchemas)
                {
                foreach (IECSchema referencedSchemaDef in supSchemaDef.GetReferencedSchemas ())
                    {
                    IECInstance schemaRef = FillReferenceSchemaQueryResult (referencedSchemaDef);
                    if (!InstanceExistsInList (schemaRef, SchemaQueryResults))
                        {
                        SchemaQueryResults.Add (schemaRef);
                        }
                    }
                }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance prop in SchemaQueryResults)
                {
                if (evaluationHelper.EvaluateWhereCriteria(_metaSchemaECModel, prop, whereCriteria))
                    {
                    queryResults.Add(FilterECInstanceWithSelectCriteria(prop, selectCriteria));
                    }
                }
            return queryResults;
            }

        /// <summary>
        /// Linear scan comparing InstanceId values with ==; an empty list returns false.
        /// </summary>
        private static bool InstanceExistsInList (IECInstance searchInstance, List<IECInstance> existingInstancesList)
            {
            foreach (IECInstance existingInstance in existingInstancesList)
                {
                if (existingInstance.InstanceId == searchInstance.InstanceId)
                    return true;
                }
            return false;
            }

        /// <summary>
        /// Builds one relationship record per referencing and referenced schema pair across primary
        /// and supplemented schemas, with no deduplication: a schema referenced by three schemas
        /// yields three records. The where criteria are evaluated with a null model, and matching
        /// records are returned whole, without select-criteria trimming.
        /// </summary>
        private static List<IECInstance> SelectSchemaHasSchemaReference(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            List<IECInstance> SchemaQueryResults = new List<IECInstance>();
            List<IECInstance> queryResults = new List<IECInstance>();

            IECSchema[] schemas = Workspace.Schemas;
            foreach (IECSchema schemaDef in schemas)
                {
                foreach (IECSchema referencedSchemaDef in schemaDef.GetReferencedSchemas ())
                    {
                    SchemaQueryResults.Add (FillSchemaHasSchemaReferenceQueryResult (schemaDef, referencedSchemaDef, false));
                    }
                }

            IECSchema[] supplementedSchemas = Workspace.SupplementedSchemas;

            foreach (IECSchema supSchemaDef in supplementedSchemas)
                {
                foreach (IECSchema referencedSchemaDef in supSchemaDef.GetReferencedSchemas ())
                    {
                    SchemaQueryResults.Add (FillSchemaHasSchemaReferenceQueryResult (supSchemaDef, referencedSchemaDef, true));
                    }
                }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance prop in SchemaQueryResults)
                {
                if (evaluationHelper.EvaluateWhereCriteria((IECModel)null, prop, whereCriteria))
                    {
                    queryResults.Add(prop);
                    }
                }
            return queryResults;
            }

        /// <summary>
        /// Relationship traversal from one schema instance. The instance's id is parsed, and its
        /// consolidated form is passed to GetSchemaFromWorkspace together with the schema name. An
        /// unresolved schema returns an empty list. The class and property parts of the id are
        /// parsed but not used.
        /// </summary>
        private static List<IECInstance> SelectSchemaHasSchemaReference (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propertyName;
            InstanceIdWrapper.ParseInstanceID (instance.InstanceId, out schemaName, out className, out propertyName);
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);

            List<IECInstance> queryResults = new List<IECInstance> ();

            IECSchema specifiedSchema = GetSchemaFromWorkspace (schemaName, consolidated);
            if (null == specifiedSchema)
                return queryResults;

            // Forward gives one record per schema referenced by this schema. Any other direction
            // gives one record per schema that references the looked-up schema, with the given
            // instance as the target.
            if (RelatedInstanceDirection.Forward == relationshipDirection)
                {
                foreach (IECSchema referencedSchemaDef in specifiedSchema.GetReferencedSchemas ())
                    {
                    queryResults.Add (FillSchemaHasSchemaReferenceQueryResult (instance, referencedSchemaDef, consolidated));
                    }
                }
            else
                {
                // The backward search covers only the list that matches the id form: supplemented
                // schemas for consolidated ids, primary schemas otherwise. Names are compared by
                // FullName, and the break stops after the first match, so each referencing schema
                // adds at most one record.
                foreach (IECSchema referencingSchemaDef in (consolidated ? Workspace.SupplementedSchemas : Workspace.Schemas))
                    {
                    foreach (IECSchema referencedSchemaDef in referencingSchemaDef.GetReferencedSchemas ())
                        {
                        if (referencedSchemaDef.FullName == specifiedSchema.FullName)
                            {
                            queryResults.Add (FillSchemaHasSchemaReferenceQueryResult (referencingSchemaDef, instance, consolidated));
                            break;
                            }
                        }
                    }
                }

            return queryResults;
            }

        /// <summary>
        /// Builds one SchemaHasClass record per class, first for every primary schema and then for
        /// every supplemented schema. The where criteria are evaluated with a null model, and
        /// matching records are returned without select-criteria trimming.
        /// </summary>
        private static List<IECInstance> SelectSchemaHasClass (SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            List<IECInstance> ClassQueryResults = new List<IECInstance>();
            List<IECInstance> queryResults = new List<IECInstance>();

            IECSchema[] schemas = Workspace.Schemas;
            foreach (IECSchema schemaDef in schemas)
                {
                foreach (IECClass classDef in schemaDef)
                    {
                    ClassQueryResults.Add(FillSchemaHasClassQueryResult(classDef, false));
                    }
                }

            IECSchema[] supplementedSchemas = Workspace.SupplementedSchemas;

            foreach (IECSchema supSchemaDef in supplementedSchemas)
                {
                    foreach (IECClass classDef in supSchemaDef)
                    {
                        ClassQueryResults.Add(FillSchemaHasClassQueryResult(classDef, true));
                    }
                }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance prop in ClassQueryResults)
                {
                if (evaluationHelper.EvaluateWhereCriteria((IECModel)null, prop, whereCriteria))
                    {
                    queryResults.Add(prop);
                    }
                }
            return queryResults;
            }

        /// <summary>
        /// Traversal from one schema instance. Forward gives one record per class in that schema,
        /// with the instance as source. Any other direction gives one record with the looked-up
        /// schema as source and the given instance as target. An unresolved schema returns an empty
        /// list.
        /// </summary>
        private static List<IECInstance> SelectSchemaHasClass (IECInstance instance, RelatedInstanceDirection relationshipDirection)
            {
            string schemaName, className, propertyName;
            InstanceIdWrapper.ParseInstanceID (instance.InstanceId, out schemaName, out className, out propertyName);
            bool consolidated = InstanceIdWrapper.IsConsolidated (instance.InstanceId);

            List<IECInstance> queryResults = new List<IECInstance>();
            IECSchema schemaDef = GetSchemaFromWorkspace(schemaName, consolidated);
            if (null == schemaDef)
                return queryResults;

            if (RelatedInstanceDirection.Forward == relationshipDirection)
                {
                foreach (IECClass classDef in schemaDef)
                    {
                    queryResults.Add(FillSchemaHasClassQueryResult(instance, classDef, consolidated));
                    }
                }
            else
                {
                // The schema comes from the schema part of the instance's id; the parsed class
                // part is not consulted.
                queryResults.Add(FillSchemaHasClassQueryResult(schemaDef, instance, consolidated));
                }
            return queryResults;
            }

        /// <summary>
        /// This one is the simplest, we're going to iterate over all of the property structures
        /// until we find all ClassHasPropertyRelationship structures that match the whereCriteria.
        /// </summary>
        private static List<IECInstance> SelectClassHasProperty(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
            {
            // Every class and property pair in all primary schemas, then all supplemented schemas,
            // becomes a candidate, so the work grows with the total property count even when the
            // criteria match one pair. There is no deduplication, the null-model evaluation
            // matches the other relationship queries, and no select-criteria trimming is applied.
            List<IECInstance> ClassQueryResults = new List<IECInstance>();
            List<IECInstance> queryResults = new List<IECInstance>();

            IECSchema[] schemas = Workspace.Schemas;
            foreach (IECSchema schema in schemas)
                {
                foreach (IECClass classDef in schema)
                    {
                    foreach (IECProperty propertyDef in classDef)
                        {
                        ClassQueryResults.Add(FillClassHasPropertyQueryResult(classDef, propertyDef, false));
                        }
                    }
                }

            IECSchema[] supplementedSchemas = Workspace.SupplementedSchemas;

            foreach (IECSchema supSchemaDef in supplementedSchemas)
                {
                foreach (IECClass classDef in supSchemaDef)
                    {
                    foreach (IECProperty propertyDef in classDef)
                        {
                        ClassQueryResults.Add(FillClassHasPropertyQueryResult(classDef, propertyDef, true));
                        }
                    }
                }

            EvaluationHelper evaluationHelper = new EvaluationHelper();

            foreach (IECInstance prop in ClassQueryResults)
                {
                if (evaluationHelper.EvaluateWhereCriteria((IECModel)null, prop, whereCriteria))
                    {
                    queryResults.Add(prop);
                    }
                }
            return queryResults;
            }
        }
    }
