namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This interface is created for ISimpleCategory.Validate().
    /// When a business entity is added to a parent, the business entity validate itself and its siblings(and if it siblings listed have children, validate for their children, etc.)
    /// For example, when surface a is added to corridor, surface a validates itself and other surfaces in the corridor(and if there is style it validates its style, etc).
    /// This implemented for PKT-65 and PKT-38.
    /// </summary>
    /// <typeparam name="T">the type that will be validated</typeparam>
    public interface IValidateAsListItem<in T>
    {
        /// <summary>
        /// This function is invoked when a business entity is added to a parent, the business entity validate itself and its siblings(and if it siblings listed have children, validate for their children, etc.)
        /// For example, when surface a is added to corridor, surface a validates itself and other surfaces in the corridor(and if there is style it validates its style, etc).
        /// The way to implement this function.
        ///     1. call this.validate(false) (in which false means surface's surface definition matchs corridor's value)
        ///     2. For each sibling, call siblings.validate(false) and if that sibling has anything to validate, call this same function.
        /// This implemented for PKT-65 and PKT-38.
        /// </summary>
        /// <param name="allItems">all the items that are listed in the parent, normally from parent.Children, which all items' type are the same</param>
        /// <returns>true if it valid, false if it is invalid</returns>
        bool Validate(T[] allItems);
    }
}
