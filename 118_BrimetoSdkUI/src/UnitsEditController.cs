using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Base class for a control that allows the user to input a numeric value with units.
	/// </summary>
	/// <typeparam name="TUnitType">Type of unit that is edited with this control.</typeparam>
	public partial class UnitsEditController<TUnitType> : IUnitsEditControl<TUnitType>, IAllowTextBoxInput, ICustomControl, IEmbeddableControl
	{
		private ITextBoxAdapter    m_textBox;			// Reference to the editor text box control.
		private ICustomControl     m_customControlController;				// Reference to the custom control object.
		private IValidate          m_validate;			// Reference to the validate action object.
		private readonly IInputSettings m_inputSettings;
		private UnitEditData<TUnitType> m_editData;				// The interchange data.
		private bool			   m_appendUnits;			// Flag used to indicate that the units should be appended to the display
		private INumericBase<TUnitType, double> m_unit;	// The unit object.
		private string             m_name;					// The name of the control
		private string             m_tooltip;				// The tooltip that goes with the control
		private bool               m_textNeedsParsing;		// Flag indicating whether the text string needs to be parsed.
		private bool               m_allowEnterAsInputKey;	// Flag indicating if the enter key is allowed as input or if it means to close the parent window.

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="control">Reference to the primary control (or this if the control is the primary control).
		/// <param name="dataType">Data type that should be edited with this control.</param>
		/// <param name="unit">Reference to the unit singleton with which we should be working.</param>
		/// <param name="textBox">Adapter object for the text box control.</param>
		/// <param name="validate">Adapter object that is used to advise another object to validate text / data.</param>
		/// <param name="focusable">Adapter object that monitors when the control receives the focus and lose teh focus.</param>
		/// <param name="statusDisplayer">Adapter object that is used to display status messages.</param>
		/// <param name="name">Name for the control.</param>
		/// <param name="tooltip">Tooltip for the control.</param>
		/// <param name="inputSettings">Reference to the input settings to be used.</param>
		public UnitsEditController(object control, TUnitType dataType, INumericBase<TUnitType, double> unit,
								   ITextBoxAdapter textBox, IValidate validate, IFocusable focusable,
								   IDisplayStatus statusDisplayer, string name, string tooltip, IInputSettings inputSettings)
		{
			m_textBox = textBox;
			m_textBox.OnEnterAction                 += ShowEditDataVisualization;
			m_textBox.OnKeyDownAction               += KeyDownActionHandler;
			m_textBox.OnPreviewEnterKeyPressed      += PreviewEnterKeyPressedHandler;
			m_textBox.OnTextChangedAction           += TextChangedActionHandler;
			m_textBox.OnLeaveAction                 += ConvertStringToAlternateText;
			m_validate								 = validate;
			m_inputSettings                          = inputSettings;

            if (m_validate != null)
            {
                m_validate.OnValidatingAction       += ValidateValidatingActionHandler;
                m_validate.OnValidatedAction         = () => { };
            }

			// Focus changes are broadcast by name and tooltip, so ControlName and ControlTooltip
			// must be set before focus can arrive.
			focusable.OnGotFocusAction              += OnGotFocus;
			focusable.OnLostFocusAction             += OnLostFocus;

			// When no primary control is given, this controller stands in as the control passed to
			// the implementation.
			m_customControlController                = new CustomControlControllerImplementation((control == null)? this: control,
																								 name, () => tooltip, focusable, statusDisplayer);
			ControlName                              = name;
			ControlTooltip                           = tooltip;

			m_editData								 = new UnitEditData<TUnitType>();

			InputType								 = dataType;
			m_unit									 = unit;
			InputMethod								 = InputMethod.Text;
			// After setup nothing is pending, so the first Value read returns the edit data's
			// value without parsing.
			TextNeedsParsing						 = false;
		}

        /// <summary>
        /// The event that is raised when the value controlled by the editor changes.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                m_customControlController.ValueChanged += value;
            }
            remove
            {
                m_customControlController.ValueChanged -= value;
            }
        }
 
        /// <summary>
        /// The action that is broadcast when an error message needs to be displayed by a custom control.
        /// </summary>
        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add
            {
                m_customControlController.ErrorMessageEvent += value;
            }
            remove
            {
                m_customControlController.ErrorMessageEvent -= value;
            }
        }

	    /// <summary>
		/// Property to get the unit reference that is used by this object.
		/// </summary>
		protected INumericBase<TUnitType, double> Unit
		{
			get 
			{
				return m_unit as INumericBase<TUnitType, double>; 
			}
			set 
			{
				m_unit = value;
			}
		}

		#region IUnitsEditControl Members

		/// <summary>
		/// Property to set the name of the control. This is used on the event raised when the control gets / loses the
		/// focus.
		/// </summary>
		public string ControlName
		{
			get { return m_name; }
			private set
			{
				m_name = value;
			}
		}

		/// <summary>
		/// Property to set the tooltip of the control.
		/// </summary>
		public string ControlTooltip
		{
			get { return m_tooltip; }
			private set
			{
				m_tooltip = value;
			}
		}

		/// <summary>
		/// Property to get or set the unit type to be edited.
		/// </summary>
		[Description( "Type of value to edit." )]
		[Category( "Data" )]
		public TUnitType InputType 
		{
			get { return m_editData.InputType; }
			set
			{
				m_editData.InputType = value; 

				// Update the display to reflect any change in the units.
				UpdateDisplay(); 
			}
		}

		/// <summary>
		/// Property to get and set the format properties that are used when formatting the string for display.
		/// </summary>
		[Description("The basic format properties used in formatting the value.")]
		[Category("Design"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(true)]
		public Interfaces.UI.UnitsEditDesignerProperties FormatProperties
		{
			get { return m_editData.FormatProperties; }
			set { m_editData.FormatProperties = value; }
		}

		/// <summary>
		///  Property to get the local format properties.
		/// </summary>
		public IFormatProperties LocalFormatProperties
		{
			get
			{
				IFormatProperties formatProperties = new FormatProperties();
				int defaultNumberOfDecimals = 0;
				IProject project = m_inputSettings.AssumedProject;

				// Get the default units and number of decimals from the assumed project; they
				// will be used if unset in the passed in format.
				if (project != null)
				{
					IUnit<TUnitType, double> unit = project.Units.GetUnit(typeof(TUnitType)) as IUnit<TUnitType, double>;
					// A copy is used so the merge below writes into this object, not into the
					// unit's own properties.
					formatProperties = ((unit as IUnitBase).Properties as FormatProperties).Copy();
					defaultNumberOfDecimals = unit.NumberOfDecimals(project, InputType);
				}

				// Merge the format properties.
				FormatProperties.MergeFormatProperty(formatProperties);

				// If the passed in Number of decimals is not set, use the unit flag for number of decimals.
				if (formatProperties.NumberOfDecimals == CSDUnitProperties.UnsetNumberOfDecimals)
				{
					formatProperties.NumberOfDecimals = defaultNumberOfDecimals;
				}

				return formatProperties;
			}
		}

		/// <summary>
		/// The minimum value allowed by this control
		/// </summary>
		[Description("Minimum allowed value. \"NAN\" indicates that the minimum is not defined / not checked.")]
		[DefaultValue(Double.NaN)]
		[Category("Data")]
		public double MinValue
		{
			get { return m_editData.MinValue; }
			set { m_editData.MinValue = value; }
		}

		/// <summary>
		/// The maximum value allowed by this control
		/// </summary>
		[Description("Maximum allowed value. \"NAN\" indicates that the maximum is not defined / not checked.")]
		[DefaultValue(Double.NaN)]
		[Category("Data")]
		public double MaxValue
		{
			get { return m_editData.MaxValue; }
			set { m_editData.MaxValue = value; }
		}

		/// <summary>
		/// Flag used to indicate that text that is empty is a valid value. The value is set to blank.
		/// </summary>
		[Description("Flag used to indicate that an empty string will cause an error or not.")]
		[DefaultValue(true)]
		[Category("Data")]
		public bool AllowEmptyString
		{
			get { return m_editData.AllowEmptyString; }
			set { m_editData.AllowEmptyString = value; }
		}

		/// <summary>
		/// Flag used to indicate that we should use a equal to comparison on the min and max numbers
		/// </summary>
		[Description("Flag used to indicate that we should use a equal to comparison on the min and max numbers.")]
		[DefaultValue(false)]
		[Category("Data")]
		public bool UseEqualToComparision
		{
			get { return m_editData.UseEqualToComparision; }
			set { m_editData.UseEqualToComparision = value; }
		}

		/// <summary>
		/// Method to update the text display so that it shows the proper unit 
		/// and format.
		/// </summary>
		private void UpdateDisplay()
		{
			// If the edit data reports an error to the text box, the text is left untouched so the
			// error display is not overwritten.
			if (m_editData.ProcessError(m_textBox))
			{
				return;
			}

			string s = Text;

			// Make sure we are in text mode.
			if (InputMethod == InputMethod.Text)
			{
				// Wrap it in a try catch to handle unit exceptions
				try
				{
				    // Use the original string when present.
    				if (m_editData.InvalidText.Length > 0)
	    			{
		    			s = m_editData.InvalidText;
			    	}
				    else
    				{
    					// If we have an alternative string / alternative value to show when the string / value is
						// empty or null, set the alternative text if the text box is empty
	    				if (m_editData.ShowAlternativeText &&
		    				!Double.IsNaN(m_editData.AlternateValue) &&
			    			m_editData.AlternateValue.Equals(Value))
				    	{
					    	s = m_editData.AlternativeText;
    					}
	    				else
		    			{
    						// Format the value first because the numeric value can be cleared before we get here.
			    			s = Unit.Format(Value, LocalFormatProperties); 
				    	}
				    }

                    // Avoid an unnecessary update of the control's text - that would raise the text changed.
					// event in WindowsForms and result in an endless loop!
                    if (Text.CompareTo(s) != 0)
                    {
                        StatusMessage = string.Empty;
					    m_editData.StatusMessage = string.Empty;

					    Text = s;
                    }

					// Keep track of the fact that we have a fresh value and don't need to parse the new text.
					TextNeedsParsing = false;
				}
				catch ( UnitsException ex )
				{
                    // Set the status message
					SetUnitsErrorStatusMessage( ex.Message );
				}
			}
			else
			{
				// Outside text mode the current status message is re-applied, which also marks the
				// current text as invalid for the next display.
				SetUnitsErrorStatusMessage(StatusMessage);
			}

		}

		/// <summary>
		/// Method called to parse the new text
		/// </summary>
		private void ParseNewText()
		{
			// Reset the flag
			TextNeedsParsing = false;

			// Check to see if we need to do alternate text
			if ( m_editData.ShowAlternativeText    && 
				 ( Text == string.Empty ||
                   Text.CompareTo(m_editData.AlternativeText) == 0 ) )
			{
				// Update the value
				if (!Double.IsNaN (m_editData.AlternateValue))
				{
					m_editData.Value = m_editData.AlternateValue ;
				}

				return;
			}

			// Do error checking
			m_editData.InvalidText = Text;
			string errorMessage = string.Empty;

			try
			{
				// Convert the value, taking the blank value for empty text when that is allowed.
				double tempValue;
				// Only with AllowEmptyString does empty text become BlankValue. Otherwise the
				// empty string goes to Unit.Parse and is handled like any other input.
				if ( AllowEmptyString &&
					 string.IsNullOrEmpty( Text ) )
				{
					tempValue = m_editData.BlankValue;
				}
				else
				{
					tempValue = Unit.Parse( Text );
				}

				// Do error checking now
				m_editData.InvalidText = String.Empty;

				// Check to see if we have any problem with the min and max values
				if ( this.IsValueLessThanMin(tempValue ) )
				{
					string valueString   = Unit.Format( tempValue, LocalFormatProperties );
					string minimumString = Unit.Format( MinValue, LocalFormatProperties );
					// Range errors are thrown as UnitsException so the catch below treats them
					// like unit errors and sets the value to NaN.
					throw new UnitsException(string.Format(ControllerStrings.UnitsEdit_MinimumValueError, valueString, minimumString));
				}
				else if ( this.IsValueGreaterThanMax(tempValue))
				{
					string valueString   = Unit.Format( tempValue, LocalFormatProperties );
					string maximumString = Unit.Format( MaxValue, LocalFormatProperties );
					throw new UnitsException(string.Format(ControllerStrings.UnitsEdit_MaximumValueError, valueString, maximumString));
				}

				m_editData.Value = tempValue;

				// The value is valid, so clear any previous error.
				m_editData.InvalidText = String.Empty;
				StatusMessage = string.Empty;
				m_editData.StatusMessage = string.Empty;
				InputMethod = InputMethod.Text;
			}
			catch ( UnitsException ex )
			{
				errorMessage = ex.Message;

				// Keep the typed text so the display does not overwrite it.
				m_editData.InvalidText = Text;

				// Set the value to unset
				m_editData.Value = Double.NaN;
			}
			catch ( FormatException ex )
			{
				errorMessage = ex.Message;
			}
			finally
			{
				// This runs for success and failure alike. UpdateDisplay clears the status message
				// when it rewrites the text, so the error is set only after it, or it would be
				// wiped.
				UpdateDisplay();

				// Check for the formatting properties
				if ( !string.IsNullOrEmpty(errorMessage) )
				{
					SetUnitsErrorStatusMessage( errorMessage );
				}

				// Broadcast the value changed event
				OnValueChanged( new ValueChangedEventArgs( InputMethod.Text ) );
			}
		}

		/// <summary>
		/// Method used to validate that the value is not smaller than the minimum.
		/// </summary>
		/// <param name="value">Value to be checked.</param>
		/// <returns>True if the value is not greater than or equal to the minimum.</returns>
		private bool IsValueLessThanMin( double value )
		{
			// If the minimum is set
			if (!Double.IsNaN(value)            && 
				!Double.IsNaN(MinValue))
			{
                if (UseEqualToComparision)
                {
					// Without UseEqualToComparision the minimum itself is rejected, because "value
					// > MinValue" is false when they are equal. With MinValue 0, typing 0 is an
					// error; with the flag set, 0 passes and only -0.1 fails.
					return (value >= MinValue) == false;
                }

				return (value > MinValue) == false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Method used to check to see if a value is greater than the maximum.
		/// </summary>
		/// <param name="value">Value to be checked.</param>
		/// <returns>True if the value is not less than or equal to the maximum.</returns>
		private bool IsValueGreaterThanMax( double value )
		{
			if (!Double.IsNaN(value)			&& 
				!Double.IsNaN(MaxValue))
			{ 
				if (UseEqualToComparision)
				{
					return (value <= MaxValue) == false;
				}

				// Like the minimum check, the maximum itself is rejected unless
				// UseEqualToComparision is set. With MaxValue 10, typing 10 fails without the flag
				// and passes with it.
				return (value < MaxValue) == false;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// Method used to set the status message of both the custom control and the text edit modules.
        /// </summary>
        /// <param name="message">The message string.</param>
        private void SetUnitsErrorStatusMessage(string message)
        {
            // Recording the current text as invalid makes the next UpdateDisplay redisplay it
            // unchanged rather than a formatted value.
            m_editData.InvalidText = Text;
            StatusMessage = message;
            m_editData.StatusMessage = message;
        }

		/// <summary>
		/// Method to set the focus to the data editing portion of the lower level control.
		/// </summary>
		/// <returns>True if the focus has been set to the data editing part of the control.</returns>
		public bool Focus()
		{
			return m_customControlController.Focus();
		}

		#endregion

		#region IEmbeddableControl Members

        /// <summary>
        /// Property to get the edit data.
        /// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
		public IEmbeddableControlEditData EditData
        {
            get { return m_editData; }
        }

	    /// <summary>
        /// Property to get the edit data and to set the edit data.
        /// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IEmbeddableControlEditData Data
		{
            get
            {
                // Pending typed text is parsed first, so the returned clone reflects what the user
                // sees, not the last committed value.
                SynchronizeTextBox();
                return (IEmbeddableControlEditData)m_editData.Clone();
            }
            set
            {
                // This is set before the equality test, so even assigning unchanged data switches
                // the control back to text input.
                InputMethod = InputMethod.Text;

                // Nothing to do if the data is unchanged.
                if ( value.IsEqualTo( m_editData ) )
                {
                    return;
                }

                // A clone is stored rather than the caller's object, so later edits here do not
                // write into the passed instance.
                m_editData = (UnitEditData<TUnitType>)((UnitEditData<TUnitType>)value).Clone();

                // Handlers run before UpdateDisplay, so during the event the text box still shows
                // the old text while the edit data already holds the new value.
                OnValueChanged( new ValueChangedEventArgs( InputMethod.Text ) );

                UpdateDisplay();
            }
		}

		/// <summary>
		/// The current value on the editing portion of the control.
		/// </summary>
		/// <remarks>
		/// The value read on this property is the real value. When the value is 
		/// read, pending text is parsed first.
		/// </remarks>
		[Description( "The value input by the user. A value of double.NaN indicates there is no value." )]
		[Category( "Data" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public double Value
		{
			get 
			{
				// Reading Value can run ParseNewText. That may change the display, set a status
				// message and raise ValueChanged, so a getter call has side effects.
				if (TextNeedsParsing)
				{
					ParseNewText();
				}

				// Return the temp value.
				return m_editData.Value;
			}
			set
			{
				// The value goes through Data so the same equality check applies. Writing the
				// current value again raises no ValueChanged.
				Data = (IEmbeddableControlEditData)m_editData.Clone(value);
			}
		}

        /// <summary>
        /// Property to get the text of the active control (textbox + icon - embeddable control).
        /// </summary>
        public string Text
        {
            get { return m_textBox.Text; }
            private set { m_textBox.Text = value; }
        }

	    /// <summary>
	    ///  Property to get the image (this is not supported with a custom control).
	    /// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
		public Sdk.UserInterfaces.IRasterBitmap Image
		{
			get { return null; }
		}

        /// <summary>
        ///  Property to get the image horizontal alignment.
        /// </summary>
        public ImageHAlign ImageHAlign
        {
            get { return ImageHAlign.Center; }
        }

		#region IStatusDisplay Members

		/// <summary>
		/// Specifies a message string to be displayed in the status
		/// bar.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
		public string StatusMessage
		{
			get
			{
				return m_customControlController.StatusMessage;
			}
			set
			{
				m_customControlController.StatusMessage = value;
			}
		}
		#endregion

	    /// <summary>
	    /// Method used to set the status message in the parent and the status message in the current interchange data.
	    /// </summary>
	    /// <param name="message">The new string for the status message.</param>
        private void SetStatusMessage(string message)
        {
            this.StatusMessage = message;
            this.m_editData.StatusMessage = message;
        }
		/// <summary>
		/// Method used to clear the value of the control.
		/// </summary>
		public void Clear()
		{
			// Clear the value
			m_editData.Value = double.NaN;

			// Clear the text box
			m_textBox.Clear();

			// Switch to text input
			InputMethod = InputMethod.Text;

			// Mark the value as unset
			m_editData.IsValueSet = false;

			// Update the display
			UpdateDisplay();

			// This is handled in UpdateDisplay
			TextNeedsParsing = false;

			OnValueChanged( new ValueChangedEventArgs( InputMethod.Text ) );
		}

		/// <summary>
		/// Method to get the embeddable control edit data.
		/// </summary>
		/// <returns>The new instance of IEmbeddableControlEditData that this control requires.</returns>
		public IEmbeddableControlEditData CreateNewEditData()
		{
			return new UnitEditData<TUnitType>();
		}

		#endregion

		#region Action callbacks

		/// <summary>
		/// Method to convert the text string to the default string if there is a conversion from the default value to 
		/// the current value.
		/// </summary>
		private void ConvertStringToAlternateText()
		{
			// Make sure we're sync'd up - if we are currently parsing it will correct
			// the parse if needed.
			this.SynchronizeTextBox();

			if ( m_editData.ShowAlternativeText )
			{
				// Check if the text is empty.
				if ( Text == string.Empty )
				{
					// Writing the alternative text raises a text change that marks the text for
					// parsing. The next parse maps it back to AlternateValue instead of treating
					// it as invalid input.
					AlternateTextDisplay = m_editData.AlternativeText;
					SetStatusMessage( string.Empty );
				}
			}

			// Remove the visualiser
			if (m_editData.VisualizeGeometry != null)
			{
				m_editData.VisualizeGeometry.ClearOverlayBag();
			}
		}

		/// <summary>
		/// Method to input the visualizable geometry into the map, if it exists.
		/// </summary>
		private void ShowEditDataVisualization()
		{
			if (m_editData.VisualizeGeometry != null)
			{
				m_editData.VisualizeGeometry.AddOverlayBag( m_editData.VisualizeCode );
			}
		}

		#endregion

		#region IUnitsEditControl Members


		private string AlternateTextDisplay
		{
			set
			{
				Text = value;
			}
		}

		/// <summary>
		/// Property to get or set the mode in which we are getting data from the user.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public InputMethod InputMethod 
		{ 
			get { return m_customControlController.InputMethod; } 
			set { m_customControlController.InputMethod = value; } 
		}

		/// <summary>
		/// Property to set the status message for a warning case
		/// </summary>
		public string StatusWarningMessage 
		{ 
			get { return m_customControlController.StatusWarningMessage; }
			set { m_customControlController.StatusWarningMessage = value; }
		}

		/// <summary>
		/// Read only property indicating whether the control has valid data in it or not.
		/// </summary>
		public bool IsValid 
		{ 
			get { return m_customControlController.IsValid; } 
		}

		/// <summary>
		/// Property to set the format to be used for the string value.
		/// </summary>
		public bool ShowTrailingZeros
		{
			// Only an explicit True counts as showing trailing zeros; any other setting reads as
			// false.
			get { return (FormatProperties.ShowTrailingZeros == ControlBoolean.True); }
			set { FormatProperties.ShowTrailingZeros = value ? ControlBoolean.True : ControlBoolean.False; }
		}

		/// <summary>
		/// Property to set the flag that indicates that we should use the alternate text.
		/// </summary>
		public bool ShowAlternateText
		{
			get { return m_editData.ShowAlternativeText; }
			set { m_editData.ShowAlternativeText = value; }
		}

		/// <summary>
		/// Property to set the alternate text to show when the value is null or empty.
		/// </summary>
		public string AlternateText
		{
			get { return m_editData.AlternativeText; }
			set { m_editData.AlternativeText = value; }
		}

		/// <summary>
		/// Property to set the alternate value to use.
		/// </summary>
		public double AlternateValue
		{
			get { return m_editData.AlternateValue; }
			set { m_editData.AlternateValue = value; }
		}

        /// <summary>
        /// Property to get and set the number of decimals used in the display
        /// </summary>
        public int NumberOfDecimals
        {
            get { return FormatProperties.NumberOfDecimals; }
            set { FormatProperties.NumberOfDecimals = value; }
        }

		/// <summary>
		/// A flag indicating that we are adding the local format units to the 
		/// string value
		/// </summary>
		public bool AppendUnits
		{
			get { return m_appendUnits; }
			set
			{
				// The suffix and space flags are written only on an actual change. Assigning the
				// same value again leaves any separately set AddSpace or AddSuffix as it is.
				if (m_appendUnits != value)
				{
					m_appendUnits = value;
					FormatProperties.AddSpace = 
						FormatProperties.AddSuffix = value ? ControlBoolean.True : ControlBoolean.False;
				}
			}
		}

		#endregion

		#region IEmbeddableControl Members

		/// <summary>
		/// Property to get/set the text.
		/// </summary>
		string IEmbeddableControl.Text
		{
			get
			{
				return m_textBox.Text;
			}
			set
			{
				m_textBox.Text = value;
			}
		}

		/// <summary>
		/// Property to get or set the flag telling whether the text needs to be parsed.
		/// </summary>
		public bool TextNeedsParsing
		{ 
			get { return m_textNeedsParsing; } 
			set { m_textNeedsParsing = value; }
		}

		#endregion

		#region Action connections

		/// <summary>
		/// Method called when the text box has changed.
		/// </summary>
		private void TextChangedActionHandler()
		{
			if (InputMethod == InputMethod.Text)
			{
				// UpdateDisplay's own writes to Text also arrive here and set this flag.
				// UpdateDisplay clears the flag again after writing, so it is not reparsed.
				TextNeedsParsing = true;
				StatusMessage = string.Empty;
				m_editData.StatusMessage = string.Empty;
			}
		}

		/// <summary>
		/// Method called when a key is pressed in the text box.
		/// </summary>
		private void KeyDownActionHandler()
		{
			InputMethod = InputMethod.Text;
		}

		/// <summary>
		/// Method called before the enter key is processed.
		/// </summary>
		private bool PreviewEnterKeyPressedHandler()
		{
			// Make sure this data is synchronized.
			SynchronizeTextBox();

			// Returning the flag lets the host decide whether Enter is typed into the box or
			// handled by the parent window. The text is committed first either way.
			return this.AllowEnterAsInputKey;
		}

		#endregion

        #region IEmbeddableControl Members
	    /// <summary>
	    /// The action that is broadcast when the value controlled by the editor changes.
	    /// </summary>
	    /// <param name="e">Event arguments.</param>
	    public virtual void OnValueChanged(ValueChangedEventArgs e)
	    {
	        m_customControlController.OnValueChanged(e);
	    }

        /// <summary>
        /// Method that gets the value as a string formatted the way that this input will format it for display.
        /// </summary>
        /// <returns>The value formatted to a string like the text box displays it.</returns>
        public string GetFormattedValue()
        {
            // This reads Value, so pending text is parsed before formatting.
            return Unit.Format(Value, LocalFormatProperties);
        }

        /// <summary>
        /// Property to get the tool tip string.
        /// </summary>
        public string IconToolTip
        {
            get { return m_customControlController.IconToolTip; }
        }

        /// <summary>
        /// Method to update the currently displayed value with any changes entered but not yet applied to the value.
        /// </summary>
        public void SynchronizeTextBox()
        {
            if (TextNeedsParsing)
            {
                ParseNewText();
            }
            else
            {
                UpdateDisplay();
            }
        }
        #endregion

        #region IAllowTextBoxInput Members

        /// <summary>
        /// Sets/returns a value that indicates whether user is allowed to set the value by entering data in the text box.
        /// </summary>
        public bool AllowEnterAsInputKey
        {
            get{ return m_allowEnterAsInputKey; }
            set{ m_allowEnterAsInputKey = value; }
        }
		#endregion

        #region IEmbeddableControl Members
	    /// <summary>
	    /// Property to get or set the text that appears in the client area of the control.
	    /// </summary>
	    public string ClientAreaText
	    {
	        get { return m_textBox.Text; }
	        set { m_textBox.Text = value; }
	    }

	    /// <summary>
	    /// Method to select all the text in the client area of the control.
	    /// </summary>
	    public void SelectAll()
	    {
	        m_textBox.SelectAll();
	    }

        /// <summary>
        /// Method to handle the losing of focus.
        /// </summary>
        private void OnLostFocus()
        {
            // Broadcast the message that the control is losing the focus.
            CustomControlEvents.ActiveControlChanged(new CustomControlEvents.ActiveControlInfo(ControlName, ControlTooltip), false);
        }

        /// <summary>
        /// Method to handle the case where the focus hits a particular control.
        /// </summary>
        private void OnGotFocus()
        {
            // Broadcast the message that the control is gaining the focus.
            CustomControlEvents.ActiveControlChanged(new CustomControlEvents.ActiveControlInfo(ControlName, ControlTooltip), true);
        }
        #endregion
    }
}
