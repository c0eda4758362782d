// Stand-in for Bentley.EC.Persistence.Query.EvaluationHelper of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using Bentley.EC.Persistence;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence.Query
{
    /// <summary>
    /// Decides whether an instance meets a where clause: property comparisons on its values, instance
    /// id sets, and related criteria followed through the model's relationship instances.
    /// </summary>
    public class EvaluationHelper
    {
        public bool EvaluateWhereCriteria(IECModel model, IECInstance instance, WhereCriteria criteria)
        {
            if (criteria == null || criteria.Count == 0)
                return true;
            bool result = Evaluate(model, instance, criteria[0]);
            for (int i = 1; i < criteria.Count; i++)
            {
                bool next = Evaluate(model, instance, criteria[i]);
                result = criteria.GetLogicalOperatorBefore(i) == LogicalOperator.OR ? (result || next) : (result && next);
            }
            return result;
        }

        public bool EvaluateExpression(IECInstance instance, Expression expression)
        {
            return Evaluate(null, instance, expression);
        }

        bool Evaluate(IECModel model, IECInstance instance, WhereCriterion criterion)
        {
            WhereCriteria nested = criterion as WhereCriteria;
            if (nested != null)
                return EvaluateWhereCriteria(model, instance, nested);
            ECInstanceIdExpression ids = criterion as ECInstanceIdExpression;
            if (ids != null)
                return Array.IndexOf(ids.InstanceIdSet, instance.InstanceId) >= 0;
            PropertyExpression pe = criterion as PropertyExpression;
            if (pe != null)
            {
                IECPropertyValue value = instance.GetPropertyValue(pe.LeftSideString);
                string left = value == null || value.IsNull ? null : value.StringValue;
                int cmp = string.Compare(left, pe.RightSideString, StringComparison.OrdinalIgnoreCase);
                switch (pe.Operator)
                {
                    case RelationalOperator.NE: return cmp != 0;
                    case RelationalOperator.LT: return cmp < 0;
                    case RelationalOperator.LE: return cmp <= 0;
                    case RelationalOperator.GT: return cmp > 0;
                    case RelationalOperator.GE: return cmp >= 0;
                    default: return cmp == 0;
                }
            }
            RelatedCriterion rc = criterion as RelatedCriterion;
            if (rc != null)
            {
                if (model == null)
                    return false;
                RelatedClassSpecifier spec = rc.RelatedClassSpecifier;
                foreach (IECInstance rel in model.GetRelationshipInstances(spec.RelationshipClass))
                {
                    IECRelationshipInstance ri = rel as IECRelationshipInstance;
                    if (ri == null)
                        continue;
                    IECInstance here = spec.RelatedDirection == RelatedInstanceDirection.Forward ? ri.Source : ri.Target;
                    IECInstance other = spec.RelatedDirection == RelatedInstanceDirection.Forward ? ri.Target : ri.Source;
                    if (here != null && here.InstanceId == instance.InstanceId && other != null && EvaluateWhereCriteria(model, other, rc.RelatedWhereCriteria))
                        return true;
                }
                return false;
            }
            return false;
        }
    }
}
