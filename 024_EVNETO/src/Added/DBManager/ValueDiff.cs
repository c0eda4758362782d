namespace EVNETO.DBManager
{
    /// <summary>One column of a changed row: its value before and after.</summary>
    public class ValueDiff
    {
        public ValueDiff(string name, object oldValue, object newValue)
        {
            Name = name;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string Name { get; }
        public object OldValue { get; }
        public object NewValue { get; }

        public bool HasChange => !Equals(Normalize(OldValue), Normalize(NewValue));

        private static object Normalize(object value)
        {
            return value == null || value == System.DBNull.Value ? null : value.ToString();
        }
    }
}
