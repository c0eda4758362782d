/*
 * Presents a numeric text-box edit control by wrapping one UnitsEditController<NumericType> and
 * passing every property, method and event straight through to it. The constructor builds that
 * inner controller once, with NumericType.None as the starting input type and the numeric units of
 * inputSettings.AssumedProject. This class holds no state of its own beyond that reference, so
 * validation, formatting, parsing and focus all live in the inner controller. Several interface
 * contracts are met by the same forwarding pattern, grouped into regions.
 */
namespace Brimeto.Sdk.UI
{
	using Interfaces.Input;
	using Interfaces.User;
	using Brimeto.Vce.Configuration;
	using Vce.Interfaces;
	using Vce.Interfaces.Input;
	using Vce.Interfaces.Units;
	using Vce.Internal.Extensions;
	using static Input.Utilities.InputHelpers;

	public class NumericEditController : INumericEditControl, IUnitsEditControl<NumericType>, ICustomControl, IAllowTextBoxInput
	{
		/// <summary>
		/// The only field. It is set in the constructor and never reassigned here, so every call on
		/// this object reaches the same inner controller.
		/// </summary>
		UnitsEditController<NumericType> controller;

		public NumericEditController(
			object control,
			ITextBoxAdapter textBoxAdapter,
			IValidate validateAdapter,
			IFocusable focusable,
			IDisplayStatus displayStatus,
			IInputSettings inputSettings)
		{
			// Units are read from inputSettings.AssumedProject.Units.Numeric once, here, so a null
			// inputSettings fails before any controller exists. The two trailing strings are
			// passed empty and cannot be changed later through this class.
			this.controller = new UnitsEditController<NumericType>(control, NumericType.None, inputSettings.AssumedProject.Units.Numeric, textBoxAdapter, validateAdapter, focusable, displayStatus, string.Empty, string.Empty, inputSettings);
		}

		public void Clear()
		{
			this.controller.Clear();
		}

		#region IUnitsEditControl
		/// <summary>
		/// None of these properties keep a local copy; a value read back is whatever the inner
		/// controller holds after its own handling of the set.
		/// </summary>
		public bool AllowEmptyString
		{
			get { return this.controller.AllowEmptyString; }
			set { this.controller.AllowEmptyString = value; }
		}

		public NumericType InputType
		{
			get { return this.controller.InputType; }
			set { this.controller.InputType = value; }
		}

		public double MaxValue
		{
			get { return this.controller.MaxValue; }
			set { this.controller.MaxValue = value; }
		}

		public double MinValue
		{
			get { return this.controller.MinValue; }
			set { this.controller.MinValue = value; }
		}

		public double Value
		{
			get { return this.controller.Value; }
			set { this.controller.Value = value; }
		}

		public bool UseEqualToComparision
		{
			get { return this.controller.UseEqualToComparision; }
			set { this.controller.UseEqualToComparision = value; }
		}

		public bool ShowTrailingZeros
		{
			get { return this.controller.ShowTrailingZeros; }
			set { this.controller.ShowTrailingZeros = value; }
		}

		public bool ShowAlternateText
		{
			get { return this.controller.ShowAlternateText; }
			set { this.controller.ShowAlternateText = value; }
		}

		public string AlternateText
		{
			get { return this.controller.AlternateText; }
			set { this.controller.AlternateText = value; }
		}

		public double AlternateValue
		{
			get { return this.controller.AlternateValue; }
			set { this.controller.AlternateValue = value; }
		}

		public int NumberOfDecimals
		{
			get { return this.controller.NumberOfDecimals; }
			set { this.controller.NumberOfDecimals = value; }
		}

		public bool AppendUnits
		{
			get { return this.controller.AppendUnits; }
			set { this.controller.AppendUnits = value; }
		}
		#endregion // IUnitsEditControl

		#region IInputTextControl
		public bool Focus()
		{
			return this.controller.Focus();
		}

		/// <summary>
		/// Read-only here: the tooltip comes only from the inner controller.
		/// </summary>
		public string IconToolTip
		{
			get { return this.controller.IconToolTip; }
		}

		public InputMethod InputMethod
		{
			get { return this.controller.InputMethod; }
			set { this.controller.InputMethod = value; }
		}
		#endregion // IInputTextControl

		#region IValidate
		/// <summary>
		/// Handlers are attached to the inner controller's event, not stored here, so removal must
		/// pass the same delegate that was added.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged
		{
			add
			{
				this.controller.ValueChanged += value;
			}

			remove
			{
				this.controller.ValueChanged -= value;
			}
		}

		/// <summary>
		/// Forwarded the same way as ValueChanged: the handler list lives in the inner controller.
		/// </summary>
		public event ErrorMessageEventHandler ErrorMessageEvent
		{
			add
			{
				this.controller.ErrorMessageEvent += value;
			}

			remove
			{
				this.controller.ErrorMessageEvent -= value;
			}
		}

		public string StatusMessage
		{
			get
			{
				return this.controller.StatusMessage;
			}

			set
			{
				this.controller.StatusMessage = value;
			}
		}

		public string StatusWarningMessage
		{
			get
			{
				return this.controller.StatusWarningMessage;
			}

			set
			{
				this.controller.StatusWarningMessage = value;
			}
		}

		public bool IsValid
		{
			get
			{
				return this.controller.IsValid;
			}
		}

		/// <summary>
		/// Handlers added through ValueChanged are registered on the inner controller, so this call
		/// is routed there rather than raised locally.
		/// </summary>
		public void OnValueChanged(ValueChangedEventArgs e)
		{
			this.controller.OnValueChanged(e);
		}

		public string GetFormattedValue()
		{
			return this.controller.GetFormattedValue();
		}
		#endregion // IValidate

		#region IEditBox
		public bool TextNeedsParsing
		{
			get
			{
				return this.controller.TextNeedsParsing;
			}
			set
			{
				this.controller.TextNeedsParsing = value;
			}
		}

		public bool ReadOnly
		{
			get
			{
				return this.controller.ReadOnly;
			}
			set
			{
				this.controller.ReadOnly = value;
			}
		}

		/// <summary>
		/// Forwarded as is; the inner controller decides how the text box is brought in line with
		/// the current value.
		/// </summary>
		public void SynchronizeTextBox()
		{
			this.controller.SynchronizeTextBox();
		}

		public bool AllowEnterAsInputKey
		{
			get
			{
				return this.controller.AllowEnterAsInputKey;
			}
			set
			{
				this.controller.AllowEnterAsInputKey = value;
			}
		}

		public string ClientAreaText
		{
			get
			{
				return this.controller.ClientAreaText;
			}
			set
			{
				this.controller.ClientAreaText = value;
			}
		}

		public void SelectAll()
		{
			this.controller.SelectAll();
		}
		#endregion // IEditBox
	}
}
