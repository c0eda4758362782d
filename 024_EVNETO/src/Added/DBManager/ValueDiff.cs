namespace EVNETO.DBManager
{
    /// <summary>One column of a changed row: its value before and after.</summary>
    public class ValueDiff
    {
        public ValueDiff(string name, object oldValue, object newValue)
        {
            Name = name;
            Before = oldValue;
            Current = newValue;
        }

        public string Name { get; }
        public object Before { get; }
        public object Current { get; }

        public bool HasChange => !Equals(Normalize(Before), Normalize(Current));

        private static object Normalize(object value)
        {
            return value == null || value == System.DBNull.Value ? null : value.ToString();
        }
    }
}
