namespace SIGs
{
    public partial class TSIGList
    {
        /// <summary>
        /// Set once Destroy has run, so a second Destroy does nothing.
        /// </summary>
        protected internal bool Disposed_;
    }
}
