// Stand-in for Bentley.EC.Persistence.Query.QueryHelper of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>Builds queries and adds conditions to them.</summary>
    public static class QueryHelper
    {
        public static ECQuery CreateQuery(IECSchema schema, params string[] classNames)
        {
            List<IECClass> classes = new List<IECClass>();
            foreach (string name in classNames)
            {
                IECClass c = schema[name];
                if (c == null)
                    throw new Bentley.ECObjects.ECObjectsException.ClassNotFound(name, schema.FullName);
                classes.Add(c);
            }
            ECQuery query = new ECQuery(classes.ToArray());
            query.SelectClause.SelectAllProperties = true;
            return query;
        }

        public static ECQuery CreateQuery(IECSchema schema, bool polymorphic, params string[] classNames)
        {
            ECQuery query = CreateQuery(schema, classNames);
            foreach (SearchClass searchClass in query.SearchClasses)
                searchClass.IsPolymorphic = polymorphic;
            return query;
        }

        /// <summary>Each expression is {property, operator, value}.</summary>
        public static void WhereRelatedPropertyExpressions(ECQuery query, IECSchema schema, string relationshipClassName, RelatedInstanceDirection direction, string relatedClassName, params object[] expression)
        {
            RelatedClassSpecifier specifier = new RelatedClassSpecifier((IECRelationshipClass)schema[relationshipClassName], direction, schema[relatedClassName]);
            WhereCriteria related = new WhereCriteria();
            IECProperty property = expression[0] as IECProperty;
            if (property != null)
                related.Add(new PropertyExpression((RelationalOperator)expression[1], property, expression[2]));
            else
                related.Add(new PropertyExpression((RelationalOperator)expression[1], (string)expression[0], expression[2]));
            query.WhereClause.Add(new RelatedCriterion(specifier, related));
        }

        public static void WherePropertyExpressions(ECQuery query, string propertyName, RelationalOperator op, object value)
        {
            query.WhereClause.Add(new PropertyExpression(op, propertyName, value));
        }

        public static void WherePropertyExpressions(ECQuery query, IECProperty property, RelationalOperator op, object value)
        {
            query.WhereClause.Add(new PropertyExpression(op, property, value));
        }

        public static void WhereRelatedToSpecificInstances(ECQuery query, IECRelationshipClass relationshipClass, RelatedInstanceDirection direction, IECClass relatedClass, params string[] instanceIds)
        {
            WhereRelatedToSpecificInstances(query, relationshipClass, false, direction, relatedClass, false, instanceIds);
        }

        public static void WhereRelatedToSpecificInstances(ECQuery query, IECRelationshipClass relationshipClass, bool isPolymorphicRelationship, RelatedInstanceDirection direction, IECClass relatedClass, bool isPolymorphicRelatedClass, params string[] instanceIds)
        {
            RelatedClassSpecifier specifier = new RelatedClassSpecifier(relationshipClass, direction, relatedClass);
            specifier.IsRelatedPolyMorphic = isPolymorphicRelatedClass;
            WhereCriteria related = new WhereCriteria();
            related.Add(new ECInstanceIdExpression(instanceIds));
            query.WhereClause.Add(new RelatedCriterion(specifier, related));
        }

        }
}
