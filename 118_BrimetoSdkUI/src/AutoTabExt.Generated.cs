/*
 * Exposes one toggle-button adapter as two boolean properties, one for its visibility and one for
 * its checked state. When the adapter is null, both getters return false and both setters do
 * nothing.
 */
namespace Brimeto.Sdk.UI
{
    public  class AutoTabExt : IAutoTabExt
    {
        /// <summary>
        /// Can be null, since the constructor does not check it.
        /// </summary>
        private readonly IToggleButtonAdapter autoAdvance;

        public  AutoTabExt(IToggleButtonAdapter autoAdvance)
        {
            this.autoAdvance = autoAdvance;
        }

        /// <summary>
        /// Gets or sets a value indicating whether AutoTabExt Visible
        /// </summary>
        public  bool AutoTabExtVisible
        {
            get
            {
                // Any visibility other than Visible reads as false.
                return this.autoAdvance != null && this.autoAdvance.Visibility == CuiVisibility.Visible;
            }

            set
            {
                if (this.autoAdvance != null)
                {
                                  // False maps to Collapsed, so a later read returns false.
                                  this.autoAdvance.Visibility = value ? CuiVisibility.Visible : CuiVisibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether AutoTabExt Skip
        /// </summary>
        public  bool AutoTabExtSkip
        {
            get
            {
                return this.autoAdvance != null && this.autoAdvance.IsChecked.Value;
            }

            set
            {
                if (this.autoAdvance != null)
                {
                                  this.autoAdvance.IsChecked = value;
                }
            }
        }
    }
}
