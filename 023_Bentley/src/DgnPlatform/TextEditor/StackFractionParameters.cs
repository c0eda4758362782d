namespace Bentley.DgnPlatform.TextEditor
{
    using System.Windows;
    using System.Windows.Controls;

	/// <summary>
	///  Set properties on new Stacked Fractions.
	/// </summary>
	internal sealed class StackFractionParameters : DependencyObject
	{
        /// <summary>
        ///  Gets or sets the <see cref="Image"/> icon.
        /// </summary>
        public Image Icon
            {
            get { return (Image)GetValue (IconProperty); }
            set { SetValue (IconProperty, value); }
            }

		private StackedFractionType   m_fractionType;
		private StackedFractionAlignment m_fractionAlignment;

		public static readonly DependencyProperty IconProperty =
			DependencyProperty.Register ("Icon", typeof (Image), typeof (StackFractionParameters), new FrameworkPropertyMetadata());

		public static StackFractionParameters CreateForAutoStack()
			{
			// Auto-stacking uses the default fraction type with center alignment.
			return new StackFractionParameters (StackedFractionType.Default, StackedFractionAlignment.Center);
			}

        #region Lifecycle
        /// <summary>
        ///  Create a new StackFractionParameters object.
        /// </summary>
        public StackFractionParameters (StackedFractionType fractionType, StackedFractionAlignment fractionAlignment)
			{
			m_fractionType = fractionType;
			m_fractionAlignment = fractionAlignment;
			}
        #endregion Lifecycle

        #region Methods
        /// <summary>
		///  Returns the fraction type.
		/// </summary>
		public StackedFractionType GetFractionType()
			{
			return m_fractionType;
			}

		/// <summary>
		///  Returns the fraction alignment.
		/// </summary>
		public StackedFractionAlignment GetFractionAlignment()
			{
			return m_fractionAlignment;
			}

		/// <summary>
		///  Returns True if the fraction type and alignment match an 'Auto Stack'.
		/// </summary>
		public bool IsForAutoStack()
			{
			// The test uses AND, so only a fraction with both the default type and center alignment
			// counts as auto-stack. For example, Default type with another alignment returns
			// false.
			return (StackedFractionType.Default == m_fractionType && StackedFractionAlignment.Center == m_fractionAlignment);
			}
        #endregion Methods
        }
	}
