/*
 * Operator codes 0 to 6 for condition comparisons, from equality through contains.
 */
namespace Brimeto.Vce.Data.SSF
{
  enum ConditionOperator
  {
    CONDITION_EQUAL  = 0,
    CONDITION_NOT_EQUAL  = 1,
    CONDITION_LESS_THAN  = 2,
    CONDITION_GREATER_THAN  = 3,
    CONDITION_LESS_THAN_OR_EQUAL  = 4,
    CONDITION_GREATER_THAN_OR_EQUAL  = 5,
    CONDITION_CONTAINS  = 6
  };
}
