// Stand-in for Bentley.Collections.NamedValueAccessor of the collection library (not available here): written from what the Bentley parts call.

namespace Bentley.Collections
{
    /// <summary>Stores one value of type TValue under the name of TAccessor in a holder's named values.</summary>
    public class NamedValueAccessor<TAccessor, TValue>
    {
        static string Key { get { return typeof(TAccessor).FullName; } }

        static NamedValueBag Bag(object holder)
        {
            NamedValueBag bag = holder as NamedValueBag;
            if (bag != null)
                return bag;
            IHasNamedValues h = holder as IHasNamedValues;
            if (h == null)
                throw new System.ArgumentException("holder carries no named values", "holder");
            return h.NamedValues;
        }

        public static bool TryGetFrom(object holder, out TValue value)
        {
            value = default(TValue);
            if (holder == null)
                return false;
            return Bag(holder).TryGetValueAs<TValue>(Key, out value);
        }

        public static bool IsContainedIn(object holder)
        {
            return holder != null && Bag(holder).ContainsKey(Key);
        }

        public static void SetIn(object holder, TValue value)
        {
            if (holder == null)
                return;
            Bag(holder)[Key] = value;
        }
    }
}
