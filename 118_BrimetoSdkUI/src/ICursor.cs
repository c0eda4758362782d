namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Cursor abstraction.
    /// </summary>
    public interface ICursor
    {
        /// <summary>
        /// Removes the cursor.
        /// </summary>
        /// <param name="fromHide">if set to <c>true</c> [from hide].</param>
        void Hide(bool fromHide);
    }
} 
