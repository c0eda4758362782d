/*
 * Holds one condition as public mutable fields: an operator, an owner ID, a tested attribute with
 * number, string or menu test values, a resulting number, string or menu value, and flags for
 * visibility, editability, nullability and assignability on create and on update, plus an enabled
 * flag.
 */
namespace Brimeto.Vce.Data.SSF
{
    internal class DDCondition
    {
        public ConditionOperator Operator;
        public string OwnerID;
        public string TestAttributeID;
        public double TestNumber;
        public string TestString;

        public string TestMenuID;
        public double ValueNumber;
        public string ValueString;

        public string ValueMenuID;

        public bool IsVisibleOnCreate;
        public bool IsEditableOnCreate;
        public bool IsNullableOnCreate;

        public bool IsVisibleOnUpdate;
        public bool IsEditableOnUpdate;
        public bool IsNullableOnUpdate;

        public bool IsAssignableOnCreate;

        public bool IsConditionEnabled;

        public bool IsAssignableOnUpdate;
    }
}
