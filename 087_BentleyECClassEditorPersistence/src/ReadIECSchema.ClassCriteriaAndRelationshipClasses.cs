/*
 * Answers meta-schema queries about relationship classes and their base classes by turning EC
 * classes into query-result instances. SelectRelationshipClasses first matches the where criteria
 * against a few fixed shapes: class instance ids, a related ECSchemaDef, a related ECClassDef of
 * an ECSchemaDef, or ClassHasBaseClass in either direction. Each shape gathers its own candidates
 * through FillClassQueryResult or GetClassChildClasses, and those candidates skip where-criteria
 * evaluation. When no shape matches, every relationship class of Workspace.Schemas and
 * Workspace.SupplementedSchemas becomes a candidate and EvaluationHelper filters the candidates.
 * The base-class helpers share GetBaseClassDefsForClass and differ only in the predicate delegate
 * they pass to it, and ClassSatisfiesPropertyCriteria tests a class's properties against Name,
 * DisplayLabel or TypeName expressions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Bentley.ECObjects.API;
using Bentley.ECObjects.Schema;
using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Query;
using Bentley.EC.Persistence.Operations;

using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Instance.Validation;
using Bentley.ECObjects;

using Bentley.ECSystem.ConfigurationManager;

namespace Bentley.EC.ClassEditor.Persistence
{
    internal partial class ReadIECSchema
    {
        /// <summary>
        /// Returns true only when every RelatedCriterion's expressions fold to true for some
        /// property of ecClass. Any expression that is not a PropertyExpression, or whose left side
        /// is not Name, DisplayLabel or TypeName, sets errorParsingQuery and returns false at once.
        /// An empty criteria list, or a criterion with no expressions, leaves the result true.
        /// </summary>
        private static bool ClassSatisfiesPropertyCriteria(IECClass ecClass, out bool errorParsingQuery, List<RelatedCriterion> propertyCriteria)
        {
            errorParsingQuery = false;
            // Starts true and is never reset between criteria. Each failing criterion returns
            // early, so every criterion still begins its fold from true.
            bool combinedCriteriaMatched = true;
            bool thisPropCriteriaMatched;
            // check if the class has the property       
            foreach (RelatedCriterion criterion in propertyCriteria)
            {
                // Holds the result of one expression only. It is reset for each RelatedCriterion,
                // and again for each expression inside the expression loop.
                thisPropCriteriaMatched = false;
                // Folds the expressions strictly left to right with no operator precedence.
                // Example: A OR B AND C with A false, B true and C false gives ((true AND false)
                // OR true) AND false = false.
                for (int i = 0; i < criterion.RelatedWhereCriteria.Count; i++)
                {
                    thisPropCriteriaMatched = false;
                    PropertyExpression propertyCriterion = criterion.RelatedWhereCriteria[i] as PropertyExpression;
                    if (propertyCriterion == null)
                    {
                        errorParsingQuery = true;
                        return false;
                    }

                    // The first expression is ANDed into the starting true, so the fold begins
                    // with that expression's own result.
                    LogicalOperator whereCriterialOp = LogicalOperator.EVAL_AND;
                    if (i > 0)
                        whereCriterialOp = criterion.RelatedWhereCriteria.GetLogicalOperatorBefore(i);

                    string leftPropertyName = null;
                    string leftLabelName = null;
                    string propertyTypeName = null;

                    // The flags are declared fresh for each expression, so each expression fills
                    // exactly one of the three sides.
                    bool boolFoundLeftSide = false;
                    bool boolFoundLabelSide = false;
                    bool boolFoundPropertyTypeSide = false;
                    if ("Name" == propertyCriterion.LeftSideString)
                    {
                        if (boolFoundLeftSide)
                        {
                            // strange, found side twice already
                            errorParsingQuery = true;
                            return false;
                        }

                        leftPropertyName = propertyCriterion.RightSideString;
                        boolFoundLeftSide = true;
                    }
                    else if ("DisplayLabel" == propertyCriterion.LeftSideString)
                    {
                        if (boolFoundLabelSide)
                        {
                            // strange, found side twice already
                            errorParsingQuery = true;
                            return false;
                        }

                        leftLabelName = propertyCriterion.RightSideString;
                        boolFoundLabelSide = true;
                    }
                    else if ("TypeName" == propertyCriterion.LeftSideString)
                    {
                        if (boolFoundPropertyTypeSide)
                        {
                            // strange, found side twice already
                            errorParsingQuery = true;
                            return false;
                        }

                        propertyTypeName = propertyCriterion.RightSideString;
                        boolFoundPropertyTypeSide = true;
                    }
                    else
                    {
                        // left criterion didn't match what we were expecting, skip
                        errorParsingQuery = true;
                        return false;
                    }

                    List<IECProperty> propertyList;

                    propertyList = new List<IECProperty>();
                    // A Name expression is decided by a direct property lookup on the class: a
                    // non-null result is a match. The looked-up value, null or not, goes into
                    // propertyList, but the loop below reads properties only for label or type
                    // expressions, so that entry is never dereferenced.
                    if (boolFoundLeftSide)
                    {
                        IECProperty result;
                        result = ecClass[leftPropertyName];

                        if (result != null)
                        {
                            thisPropCriteriaMatched = true;
                        }
                        propertyList.Add(result);
                    }
                    else
                    {
                        // For DisplayLabel and TypeName expressions, every property of the class
                        // is a candidate.
                        propertyList.AddRange(ecClass);
                    }

                    // The first property whose display label, or whose type name from GetTypeName,
                    // equals the expression's right side counts as a match and ends the scan.
                    foreach (IECProperty ecProperty in propertyList)
                    {
                        if (boolFoundLabelSide)
                        {
                            if (leftLabelName == ecProperty.DisplayLabel)
                            {
                                // we've matched this property criterion
                                thisPropCriteriaMatched = true;
                                break;
                            }
                        }

                        if (boolFoundPropertyTypeSide)
                        {
                            if (propertyTypeName == GetTypeName(ecProperty.Type))
                            {
                                // we've matched this property criterion
                                thisPropCriteriaMatched = true;
                                break;
                            }
                        }
                    }

                    // The operator comes from GetLogicalOperatorBefore, that is, the one joining
                    // this expression to the previous one. Any operator other than EVAL_AND is
                    // treated as OR.
                    if (whereCriterialOp == LogicalOperator.EVAL_AND)
                    {
                        combinedCriteriaMatched &= thisPropCriteriaMatched;
                    }
                    else
                    {
                        combinedCriteriaMatched |= thisPropCriteriaMatched;
                    }
                }

                // we've looked thru all the properties for this definition
                // and not all the preperty criteria were found, what else do we want to check?
                if (!combinedCriteriaMatched)
                {
                    // Stops at the first criterion that fails, so later criteria are not checked.
                    return false;
                }


            } // end of criteria loop

            // it's got everything we need
            return combinedCriteriaMatched;
        }



        /// <summary>
        /// Collects the schema names given in the where criteria and adds the base classes of the related classes
        /// whose schema is one of those schemas.
        /// </summary>
        private static void FillQueryForBaseClassesBelongingToSchemas(List<IECInstance> preFilteredQueriedInstances, WhereCriterion whereCriterion2, RelatedCriterion relatedCriteria)
        {
            // Every entry of whereCriterion2 must be a PropertyExpression, and its right side is
            // taken as a schema full name. whereCriterion2 itself must be a WhereCriteria group,
            // or the casts throw.
            IList<string> schemaNamesList = new List<string>();

            WhereCriteria wc = (WhereCriteria)whereCriterion2;
            for (int i = 0; i < wc.Count; i++)
            {
                WhereCriterion where = wc[i];
                String schemaName = ((PropertyExpression)where).RightSideString;
                schemaNamesList.Add(schemaName);
            }

            // The predicate keeps a base class only when its schema's FullName is one of the
            // collected names. The comparison is exact and case-sensitive.
            GetBaseClassDefsForClass(preFilteredQueriedInstances, relatedCriteria,
                delegate(IECClass ecBaseClass)
                {
                    // return if the first part of the base class (schema name) matches
                    return schemaNamesList.Contains(ecBaseClass.Schema.FullName);
                });
        }

        private static void FillQueryForBaseClassesWithProperties(List<IECInstance> preFilteredQueriedInstances, RelatedCriterion relatedCriteria, RelatedCriterion relatedCriteria2)
        {
            // check if the base class contains the property named in the where criterion
            PropertyExpression pe = relatedCriteria2.RelatedWhereCriteria[0] as PropertyExpression;
            // Only the first expression of relatedCriteria2 is read, and its right side is the
            // property name to look for.
            string propertyName = ((Expression)pe).RightSideString;

            GetBaseClassDefsForClass(preFilteredQueriedInstances, relatedCriteria,
                delegate(IECClass ecBaseClass)
                {
                    // A base class matches when its indexer returns a property for that name.
                    return (null != ecBaseClass[propertyName]) ? true : false;
                });
        }

        /// <summary>
        /// Adds one FillClassQueryResult entry to preFilteredQueriedInstances for each direct base
        /// class that the delegate accepts. The first where entry of relatedCriteria must be an
        /// ECInstanceIdExpression, and every id in its set is processed.
        /// </summary>
        private static void GetBaseClassDefsForClass(List<IECInstance> preFilteredQueriedInstances, RelatedCriterion relatedCriteria, BaseClassMatchesDelegate baseClassMatches)
        {
            //1) get the base classes and check for each base class if we get the required scheme and class info 
            foreach (string instanceId in (relatedCriteria.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.ECInstanceIdExpression).InstanceIdSet)
            {
                string className2 = string.Empty;
                string schemaName2 = string.Empty;
                string boolValue = string.Empty;

                // The value parsed into className2 selects the schema, and schemaName2 then
                // indexes the class inside that schema.
                InstanceIdWrapper.ParseInstanceID(instanceId, out className2, out schemaName2, out boolValue);

                // An id whose schema or class is not found is skipped silently, and the remaining
                // ids are still processed.
                IECSchema schema2 = Workspace.GetSchemaFromWholeList(className2);
                if (schema2 != null)
                {
                    IECClass ecClazz2 = schema2[schemaName2];
                    if (ecClazz2 != null && ecClazz2.HasBaseClasses)
                    {
                        foreach (IECClass ecBaseClass in ecClazz2.BaseClasses)
                        {
                            // let the caller decide what matches
                            if (baseClassMatches(ecBaseClass))
                            {
                                // The consolidated flag is taken from whether the base class's own
                                // schema is supplemented, not from the queried id.
                                preFilteredQueriedInstances.Add(FillClassQueryResult(ecBaseClass, ecBaseClass.Schema.IsSupplemented));
                            } //end of value checking
                        } // end of base class loop
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the count and shape of whereCriteria. propQueried records that a known
        /// shape produced the candidates, which both suppresses the enumerate-everything fallback
        /// and lets the candidates bypass where evaluation. Only counts of one and two are
        /// inspected, so any other count falls through to the fallback.
        /// </summary>
        private static List<IECInstance> SelectRelationshipClasses(SelectCriteria selectCriteria, WhereCriteria whereCriteria)
        {
            List<IECInstance> preFilteredQueriedInstances = new List<IECInstance>();
            List<IECInstance> filteredQueriedInstances = new List<IECInstance>();

            bool propQueried = false;



            if (whereCriteria.Count == 1)
            {
                WhereCriterion criteria0 = whereCriteria[0];
                // Shape 0 treats each id as naming a single class. Each id must parse to a
                // non-empty className and schemaName and an empty boolValue.
                if (criteria0 is ECInstanceIdExpression)
                {
                    ECInstanceIdExpression ecInstanceIdExpression2;
                    ecInstanceIdExpression2 = criteria0 as ECInstanceIdExpression;


                    #region 0. where InstanceId == ECSchemaDef.InstanceId
                    // Return all the relationship classes for a given SchemaDef instaceId.
                    foreach (string instanceId in ecInstanceIdExpression2.InstanceIdSet)
                    {
                        if (string.IsNullOrEmpty(instanceId))
                        {
                            // Returns the still-empty filtered list, so one empty id discards
                            // every candidate gathered for earlier ids as well.
                            return filteredQueriedInstances;
                        }

                        String className = string.Empty;
                        String schemaName = string.Empty;
                        String boolValue = string.Empty;

                        InstanceIdWrapper.ParseInstanceID(instanceId, out className, out schemaName, out boolValue);
                        if (string.IsNullOrEmpty(className) || string.IsNullOrEmpty(schemaName) || !string.IsNullOrEmpty(boolValue))
                        {
                            return filteredQueriedInstances;
                        }

                        // IsConsolidated is read from the raw id and passed to
                        // FillClassQueryResult for this class.
                        bool isConsolidated = InstanceIdWrapper.IsConsolidated(instanceId);

                        // where SchemaDef.Id == InstanceId
                        IECSchema schema = (IECSchema)Workspace.GetSchemaFromWholeList(className, true);

                        IECClass ecSchemaClass = null;
                        if (schema != null)
                            ecSchemaClass = schema[schemaName];

                        // A missing schema or class skips the id. No check is made here that the
                        // class is a relationship class.
                        if (null != ecSchemaClass)
                        {
                            preFilteredQueriedInstances.Add(FillClassQueryResult(ecSchemaClass, isConsolidated));
                        }
                    }

                    // Set even when nothing was found, so the fallback does not run and the result
                    // is empty.
                    propQueried = true;
                    #endregion
                }
                else if (criteria0 is RelatedCriterion)
                {
                    RelatedCriterion relatedCriteria0;
                    relatedCriteria0 = criteria0 as RelatedCriterion;

                    #region 1. where ECSchemaDef.InstanceId == ? //(Name != null || IsConsolidated == false)
                    // ECSchemaDef == m_SchemaDef
                    if (((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedClass).Name == "ECSchemaDef" &&
                        relatedCriteria0.RelatedWhereCriteria.Count == 1 &&
                        relatedCriteria0.RelatedWhereCriteria[0] is ECInstanceIdExpression)
                    {
                        ECInstanceIdExpression ecInstanceIdExpression2;
                        ecInstanceIdExpression2 = relatedCriteria0.RelatedWhereCriteria[0] as ECInstanceIdExpression;

                        // Return all the relationship classes for a given SchemaDef instaceId.
                        foreach (string instanceId in ecInstanceIdExpression2.InstanceIdSet)
                        {
                            if (string.IsNullOrEmpty(instanceId))
                            {
                                return filteredQueriedInstances;
                            }

                            String className = string.Empty;
                            String schemaName = string.Empty;
                            String boolValue = string.Empty;

                            InstanceIdWrapper.ParseInstanceID(instanceId, out className, out schemaName, out boolValue);
                            if (string.IsNullOrEmpty(className) || !string.IsNullOrEmpty(schemaName) || !string.IsNullOrEmpty(boolValue))
                            {
                                return filteredQueriedInstances;
                            }

                            bool isConsolidated = InstanceIdWrapper.IsConsolidated(instanceId);

                            // where SchemaDef.Id == InstanceId
                            IECSchema schema = (IECSchema)Workspace.GetSchemaFromWholeList(className, true);

                            if (null != schema)
                            {
                                // Every relationship class of the schema is added, all with the
                                // same consolidated flag taken from the id.
                                foreach (IECClass ecClassInSchema in schema)
                                {
                                    if (ecClassInSchema is IECRelationshipClass)
                                    {
                                        preFilteredQueriedInstances.Add(FillClassQueryResult(ecClassInSchema, isConsolidated));
                                    }
                                }
                            }
                        }

                        propQueried = true;
                    }
                    #endregion

                    #region 2. where Direction==Forward && RelationshipClass.Name=="MetaSchema.ECClassDef"
                    // This test is not chained to shape 1 with else, but it requires ECClassDef as
                    // the related class, so it cannot match when shape 1 did. Shapes 3 and 4 are
                    // chained as else-branches of this test.
                    if (((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedClass).Name == "ECClassDef" &&
                        relatedCriteria0.RelatedWhereCriteria.Count == 1 &&
                        relatedCriteria0.RelatedWhereCriteria[0] is RelatedCriterion &&
                        ((IECNamed)((RelatedClassSpecifier)((RelatedCriterion)relatedCriteria0.RelatedWhereCriteria[0]).RelatedClassSpecifier).RelatedClass).Name == "ECSchemaDef" &&
                        ((RelatedCriterion)relatedCriteria0.RelatedWhereCriteria[0]).RelatedWhereCriteria.Count == 1 &&
                        ((RelatedCriterion)relatedCriteria0.RelatedWhereCriteria[0]).RelatedWhereCriteria[0] is ECInstanceIdExpression)
                    {
                        ECInstanceIdExpression ecInstanceIdExpression2;
                        ecInstanceIdExpression2 = ((RelatedCriterion)relatedCriteria0.RelatedWhereCriteria[0]).RelatedWhereCriteria[0] as ECInstanceIdExpression;

                        // Maps each queried instance id to its schema's FullName. The later
                        // ContainsKey tests look for ids that equal "N:" or "S:" followed by that
                        // full name.
                        Dictionary<string, string> schemaSet = new Dictionary<string, string>();
                        IList<IECClass> allclasses = new List<IECClass>();

                        // Return all the relationship classes for a given SchemaDef instaceId.
                        foreach (string instanceId in ecInstanceIdExpression2.InstanceIdSet)
                        {
                            if (string.IsNullOrEmpty(instanceId))
                            {
                                return filteredQueriedInstances;
                            }

                            String className = string.Empty;
                            String schemaName = string.Empty;
                            String boolValue = string.Empty;

                            InstanceIdWrapper.ParseInstanceID(instanceId, out className, out schemaName, out boolValue);
                            if (string.IsNullOrEmpty(className) || !string.IsNullOrEmpty(schemaName) || !string.IsNullOrEmpty(boolValue))
                            {
                                return filteredQueriedInstances;
                            }

                            bool isConsolidated = InstanceIdWrapper.IsConsolidated(instanceId);

                            // where SchemaDef.Id == InstanceId
                            IECSchema schema = (IECSchema)Workspace.GetSchemaFromWholeList(className, true);

                            if (null != schema)
                            {
                                // Collects a schema's relationship classes only the first time its
                                // FullName appears, so two ids for the same schema do not
                                // duplicate classes in allclasses.
                                if (!schemaSet.ContainsValue(schema.FullName))
                                {
                                    foreach (IECClass ecClassInSchema in schema)
                                    {
                                        if (ecClassInSchema is IECRelationshipClass)
                                        {
                                            allclasses.Add(ecClassInSchema);
                                        }
                                    }
                                }

                                // Keys are the instance ids, and Dictionary.Add throws
                                // ArgumentException if the same id appears twice in the set.
                                schemaSet.Add(instanceId, schema.FullName);
                            }
                        }

                        // Keeps only relationship classes that have at least one direct base class
                        // in a queried schema. Classes without base classes are never added.
                        foreach (IECClass ecClassInSchema in allclasses)
                        {
                            // only add the relationships if it derived from one of the 
                            // selected schemas or if the class is already present in selected schema.
                            bool addInSchema = false;

                            // first look through the base classes to see if it was derived from a base class in the selected schema.
                            if (ecClassInSchema.HasBaseClasses)
                            {
                                foreach (IECClass ecClassBase in ecClassInSchema.BaseClasses)
                                {
                                    if (schemaSet.ContainsValue(ecClassBase.Schema.FullName))
                                    {
                                        addInSchema = true;
                                        break;
                                    }
                                }

                                if (addInSchema)
                                {
                                    // One class can yield two results. Example: ids "N:Foo" and
                                    // "S:Foo" both map to Foo, so a qualifying class in Foo is
                                    // added once with false and once with true.
                                    if (schemaSet.ContainsKey("N:" + ecClassInSchema.Schema.FullName))
                                    {
                                        preFilteredQueriedInstances.Add(FillClassQueryResult(ecClassInSchema, false));
                                    }
                                    if (schemaSet.ContainsKey("S:" + ecClassInSchema.Schema.FullName))
                                    {
                                        preFilteredQueriedInstances.Add(FillClassQueryResult(ecClassInSchema, true));
                                    }
                                }
                            }
                        }

                        propQueried = true;
                    }
                    #endregion

                    #region 3. where RelationshipClass.Name=="ClassHasBaseClass" && Direction==Forward && RelatedClass.Name=="ECClassDef"
                    else if (((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelationshipClass).Name == "ClassHasBaseClass" &&
                             ((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedClass).Name == "ECClassDef" &&
                             ((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedDirection == RelatedInstanceDirection.Forward &&
                             relatedCriteria0.RelatedWhereCriteria[0] is ECInstanceIdExpression)
                    {
                        IList<IECInstance> classDeriveList = GetClassChildClasses((Bentley.EC.Persistence.Query.RelatedCriterion) whereCriteria[0],
                            MetaSchema.Schema["ECRelationshipClassDef"], false, -1);

                        foreach (IECInstance instance in classDeriveList)
                        {
                            preFilteredQueriedInstances.Add(instance);
                        }

                        propQueried = true;
                    }
                    #endregion

                    #region 4. where RelationshipClass.Name=="ClassHasBaseClass" && Direction==Backward && RelatedClass.Name=="ECClassDef" => FillQueryForBaseClasses
                    else if (((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelationshipClass).Name == "ClassHasBaseClass" &&
                             ((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedClass).Name == "ECClassDef" &&
                             ((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedDirection == RelatedInstanceDirection.Backward &&
                             relatedCriteria0.RelatedWhereCriteria[0] is ECInstanceIdExpression)
                    {
                        foreach (string instanceId in (relatedCriteria0.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.ECInstanceIdExpression).InstanceIdSet)
                        {
                            String className2 = string.Empty;
                            String schemaName2 = string.Empty;
                            String boolValue = string.Empty;

                            // Unlike shapes 0 to 2, an id that does not parse or resolve is just
                            // skipped; it does not end the query early.
                            InstanceIdWrapper.ParseInstanceID(instanceId, out className2, out schemaName2, out boolValue);

                            IECSchema schema2 = (IECSchema)Workspace.GetSchemaFromWholeList(className2);

                            if (null != schema2)
                            {
                                IECClass ecClazz2 = schema2[schemaName2];
                                // Only queried classes that are IECRelationshipClass with base
                                // classes contribute. Each base class must also be an
                                // ECRelationshipClass instance and is always filled with
                                // consolidated false.
                                if (null != ecClazz2 && ecClazz2 is IECRelationshipClass && ecClazz2.HasBaseClasses)
                                {
                                    foreach (IECClass ecBaseClass in ecClazz2.BaseClasses)
                                    {
                                        if (ecBaseClass is ECRelationshipClass)
                                        {
                                            preFilteredQueriedInstances.Add(FillClassQueryResult(ecBaseClass, false));
                                        } //end of value checking
                                    } // end of base class loop
                                }
                            }
                        }

                        propQueried = true;
                    }
                    #endregion
                }
            }
            else if (whereCriteria.Count == 2)
            {
                WhereCriterion criteria0 = whereCriteria[0];
                WhereCriterion criteria1 = whereCriteria[1];
                if (criteria0 is RelatedCriterion)
                {
                    RelatedCriterion relatedCriteria0;
                    relatedCriteria0 = criteria0 as RelatedCriterion;

                    #region 1. where Direction == Forward && RelationshipClass == MetaSchema.ClassHasBaseClass && Name == 'DerivedClass'
                    // Same test as single shape 3 but with a second criterion present.
                    // GetClassChildClasses is called with true as its third argument here, in
                    // place of false.
                    if (((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelationshipClass).Name == "ClassHasBaseClass" &&
                        ((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedClass).Name == "ECClassDef" &&
                        ((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedDirection == RelatedInstanceDirection.Forward &&
                        relatedCriteria0.RelatedWhereCriteria[0] is ECInstanceIdExpression)
                    {
                        String superClassSKeyValue = ((Expression)criteria1).RightSideString;

                        // Return all the classes derived from the base class
                        IList<IECInstance> classDeriveList = GetClassChildClasses((Bentley.EC.Persistence.Query.RelatedCriterion) whereCriteria[0],
                            MetaSchema.Schema["ECRelationshipClassDef"], true, -1);

                        foreach (IECInstance instance in classDeriveList)
                        {
                            preFilteredQueriedInstances.Add(instance);
                        }

                        propQueried = true;
                    }
                    #endregion

                    #region 3. where RelatedCriterion(RelationshipClass.Name=="ClassHasBaseClass" && Direction==Backward && RelatedClass.Name=="ECClassDef") && PropertyExpression(Name=="BaseClass")
                    else if (((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelationshipClass).Name == "ClassHasBaseClass" &&
                             ((IECNamed)((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedClass).Name == "ECClassDef" &&
                             ((RelatedClassSpecifier)relatedCriteria0.RelatedClassSpecifier).RelatedDirection == RelatedInstanceDirection.Backward &&
                             relatedCriteria0.RelatedWhereCriteria[0] is ECInstanceIdExpression)
                    {
                        // The second criterion is either a single PropertyExpression or a group
                        // whose first entry carries the value.
                        String baseClassStr = (criteria1 is PropertyExpression)
                            ? ((PropertyExpression)criteria1).RightSideString // "Name='SStudents'"
                            : ((Expression)((WhereCriteria)criteria1)[0]).RightSideString;

                        foreach (string instanceId in (relatedCriteria0.RelatedWhereCriteria[0] as Bentley.EC.Persistence.Query.ECInstanceIdExpression).InstanceIdSet)
                        {
                            String className2 = string.Empty;
                            String schemaName2 = string.Empty;
                            String boolValue = string.Empty;

                            InstanceIdWrapper.ParseInstanceID(instanceId, out className2, out schemaName2, out boolValue);

                            IECSchema schema2 = (IECSchema)Workspace.GetSchemaFromWholeList(className2);

                            if (null != schema2)
                            {
                                IECClass ecClazz2 = schema2[schemaName2];
                                if (null != ecClazz2 && ecClazz2 is IECRelationshipClass && ecClazz2.HasBaseClasses)
                                {
                                    foreach (IECClass baseClass in ecClazz2.BaseClasses)
                                    {
                                        if (baseClass.Schema.FullName == baseClassStr)
                                        {
                                            // Unlike single shape 4, the consolidated flag here
                                            // comes from the queried id.
                                            preFilteredQueriedInstances.Add(FillClassQueryResult(baseClass, InstanceIdWrapper.IsConsolidated(instanceId)));
                                        } //end of value checking
                                    } // end of base class loop
                                }
                            }
                        }

                        propQueried = true;
                    }
                    #endregion
                }
            }

            // The fallback runs when there are no criteria or no shape matched. It lists every
            // relationship class, marking classes from Workspace.Schemas as not consolidated and
            // classes from Workspace.SupplementedSchemas as consolidated.
            if (propQueried == false)
            {
                IECSchema[] schemaClasses = Workspace.Schemas;
                foreach (IECSchema schema in schemaClasses)
                {
                    foreach (IECClass ecClassInSchema in schema.GetRelationshipClasses())
                    {
                        // The test is on the concrete ECRelationshipClass type, so a class that
                        // only implements the interface is left out.
                        if (ecClassInSchema is ECRelationshipClass)
                        {
                            preFilteredQueriedInstances.Add(FillClassQueryResult(ecClassInSchema, false));
                        } //end of value checking
                    } // end of class loop
                }

                IECSchema[] supplementedSchemaClasses = Workspace.SupplementedSchemas;
                foreach (IECSchema schema in supplementedSchemaClasses)
                {
                    foreach (IECClass ecClassInSchema in schema.GetRelationshipClasses())
                    {
                        if (ecClassInSchema is ECRelationshipClass)
                        {
                            preFilteredQueriedInstances.Add(FillClassQueryResult(ecClassInSchema, true));
                        } //end of value checking
                    } // end of class loop
                }
            }

            EvaluationHelper eval = new EvaluationHelper();

            foreach (IECInstance instance in preFilteredQueriedInstances)
            {
                // Recognised shapes and an empty where list keep every candidate. Otherwise
                // EvaluationHelper checks each candidate against the full where criteria using the
                // meta-schema model.
                if (propQueried || (whereCriteria.Count == 0))
                {
                    // Each kept instance goes through FilterECInstanceWithSelectCriteria before
                    // being returned.
                    filteredQueriedInstances.Add(FilterECInstanceWithSelectCriteria(instance, selectCriteria));
                }
                else if (eval.EvaluateWhereCriteria(ReadIECSchema._metaSchemaECModel, instance, whereCriteria))
                {
                    filteredQueriedInstances.Add(FilterECInstanceWithSelectCriteria(instance, selectCriteria));
                }
            }

            return filteredQueriedInstances;
        }


        /// <summary>
        /// Implements the selection process for the relationship constraint classes intaget to the ECClass editor.
        /// Fills a constraint result for every relationship class and keeps those matching the where criteria.
        /// </summary>
        /// <param name="selectCriteria"></param>
        /// <param name="whereCriteria"></param>
        /// <param name="classinfo"></param>
        /// <returns></returns>
        private static List<IECInstance> SelectRelationshipConstraintClasses(SelectCriteria selectCriteria, WhereCriteria whereCriteria, IECClass classinfo)
        {
            // Recognises no query shapes. Every relationship class from regular and supplemented
            // schemas becomes a constraint result built against classinfo, and all of them are
            // then evaluated against whereCriteria.
            List<IECInstance> preFilteredQueriedInstances = new List<IECInstance>();
            List<IECInstance> filteredQueriedInstances = new List<IECInstance>();

            IECSchema[] schemaClasses = Workspace.Schemas;
            foreach (IECSchema schema in schemaClasses)
            {
                foreach (IECClass ecClassInSchema in schema.GetRelationshipClasses())
                {
                    if (ecClassInSchema is IECRelationshipClass)
                    {
                        // Regular schemas pass false and supplemented schemas pass true as the
                        // last argument, the same split the relationship class fallback uses.
                        preFilteredQueriedInstances.Add(FillRelationshipConstraintQueryResult((IECRelationshipClass)ecClassInSchema, classinfo, false));
                    }     //end of value checking
                } // end of class loop
            }

            IECSchema[] supplementSchemaClasses = Workspace.SupplementedSchemas;
            foreach (IECSchema schema in supplementSchemaClasses)
            {
                foreach (IECClass ecClassInSchema in schema.GetRelationshipClasses())
                {
                    if (ecClassInSchema is IECRelationshipClass)
                    {
                        preFilteredQueriedInstances.Add(FillRelationshipConstraintQueryResult((IECRelationshipClass)ecClassInSchema, classinfo, true));
                    }
                } // end of class loop
            }

            EvaluationHelper eval = new EvaluationHelper();
            foreach (IECInstance instance in preFilteredQueriedInstances)
            {
                // Passes null as the model argument, where SelectRelationshipClasses passes
                // _metaSchemaECModel, and evaluates even when whereCriteria is empty.
                if (eval.EvaluateWhereCriteria(null, instance, whereCriteria))
                {
                    filteredQueriedInstances.Add(FilterECInstanceWithSelectCriteria(instance, selectCriteria));
                }
            }
            return filteredQueriedInstances;
        }
    }
}
