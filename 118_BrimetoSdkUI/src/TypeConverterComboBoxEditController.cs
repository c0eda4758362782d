using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Brimeto.Properties;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.UserInterfaces;

using Brimeto.Sdk.UI.Snapin.Controllers.KernelController.Interfaces;
using Brimeto.Vce.Localization.StringResources;
using Brimeto.Sdk.UI.Snapin.Controllers.Validators;

namespace Brimeto.Sdk.UI
{
    public class TypeConverterComboBoxEditController : IEmbeddableControl, IChangeValueNowEmbeddableControl, ICustomControl
    {
        public class TypeConverterComboBoxEditData : EmbeddableControlEditDataBase, IEmbeddableControlTypeDescriptorContext
        {
            #region Private Variables

            private bool _IsEditable = false;
            private object _Data = string.Empty;
            private ITypeDescriptorContext _iTypeDescriptorContext = null;

            #endregion Private Variables

            #region Construction

            public TypeConverterComboBoxEditData()
                : base()
            {
            }

            public TypeConverterComboBoxEditData(object Data, ITypeDescriptorContext iTypeDescriptorContext, string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor, string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet, IAddOverlayGraphics VisualizeSnapIn, string VisualizeCode, IsEqualToDelegate IsEqualToDelegate)
                : base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, IsEqualToDelegate)
            {
                this.Data = Data;
                this.VisualizeGeometry = VisualizeSnapIn;
                this.TypeDescriptorContext = iTypeDescriptorContext;
                this.VisualizeCode = VisualizeCode;
            } 
            #endregion Construction

            public TypeConverterComboBoxEditData(object Data) : base()
            {
                this.Data = Data;
            }

            public TypeConverterComboBoxEditData(object Data, bool IsEditable) : base()
            {
                this.Data = Data;
                this._IsEditable = IsEditable;
            }

            public TypeConverterComboBoxEditData(string AlternativeText, bool ShowAlternativeText) : base()
            {
                this.AlternativeText = AlternativeText;
                this.ShowAlternativeText = ShowAlternativeText;
            }

            public TypeConverterComboBoxEditData(bool IsUnusedEditor) : base(IsUnusedEditor)
            {
            }
            #region Properties

            #region IEmbeddableControlEditData Properties

            /// <summary>
            /// Gets or sets the data.
            /// </summary>
            /// <value>The data.</value>
            public override object Data
            {
                get
                {
                    return _Data;
                }
                set
                {
                    _Data = value;
                }
            }
            #endregion // IEmbeddableControlEditData Properties

            /// <summary>
            /// Gets or sets TypeDescriptor Context
            /// </summary>
            /// <value>The data.</value>
            public ITypeDescriptorContext TypeDescriptorContext
            {
                get
                {
                    return _iTypeDescriptorContext;
                }
                set
                {
                    _iTypeDescriptorContext = value;
                }
            }

            /// <summary>
            /// Gets and sets whether the display can be edited by the user.  This defines whether this is
            /// a combo box with a static list or whether the user can type in or side in and out a new option
            /// which will be used as the value.
            /// </summary>
            public bool IsEditable
            {
                get
                {
                    return _IsEditable;
                }
                set
                {
                    _IsEditable = value;
                }
            }

            #endregion // Properties

            #region Methods
            ///<summary>Return a copy of this EmbeddableControlEditData object.</summary>
            ///<returns>Copy of EmbeddableControlEditData object.</returns>
            public override object Clone()
            {
                return new TypeConverterComboBoxEditData(Data, TypeDescriptorContext, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode, IsEqualToDelegate) { IsEditable = IsEditable };
            }

            ///<summary>Return a copy of this EmbeddableControlEditData object.</summary>
            ///<returns>Copy of EmbeddableControlEditData object.</returns>
            public object Clone(double Object)
            {
                return new TypeConverterComboBoxEditData(Data, TypeDescriptorContext, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode, IsEqualToDelegate) { IsEditable = IsEditable };
            }

            /// <summary>
            /// Clone the EditData and override the Data and ShowAlternativeText.
            /// </summary>
            /// <param name="Data">new Data.</param>
            /// <param name="ShowAlternativeText">flag to indicate whether the AlternativeText should be used instead of the Data.</param>
            /// <returns>Copy of EmbeddableControlEditData object.</returns>
            public object Clone(object Data, bool ShowAlternativeText)
            {
                return new TypeConverterComboBoxEditData(Data, TypeDescriptorContext, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode, IsEqualToDelegate) { IsEditable = IsEditable };
            }

            /// <summary>
            /// Clone the EditData and override the AlternativeText and ShowAlternativeText.
            /// </summary>
            /// <param name="AlternativeText">AlternativeText to show.</param>
            /// <param name="ShowAlternativeText">flag to indicate whether the AlternativeText should be used instead of the Data.</param>
            /// <returns>Copy of EmbeddableControlEditData object.</returns>
            public object Clone(string AlternativeText, bool ShowAlternativeText)
            {
                return new TypeConverterComboBoxEditData(Data, TypeDescriptorContext, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode, IsEqualToDelegate) { IsEditable = IsEditable };
            }

            ///<summary>Return a copy of this EmbeddableControlEditData object.</summary>
            ///<returns>Copy of EmbeddableControlEditData object.</returns>
            public object Clone(bool IsUnusedEditor)
            {
                return new TypeConverterComboBoxEditData(Data, TypeDescriptorContext, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode, IsEqualToDelegate) { IsEditable = IsEditable };
            }

            /// <summary>
            /// Return a string representation of whatever is contained in the Data variable.
            /// </summary>
            public override string ToString()
            {
                if (_Data != null)
                {
                    return _Data.ToString();
                }
                else
                {
                    return base.ToString();
                }
            }

            /// <summary>
            /// Tests if equal to another TypeConverterComboBoxEditData.
            /// </summary>
            /// <param name="EditData">IEmbeddableControlEditData.</param>
            /// <returns>true if equal.</returns>
            public override bool IsEqualTo(IEmbeddableControlEditData EditData)
            {
                // give up if of wrong type
                if (!(EditData is TypeConverterComboBoxEditData))
                {
                    return false;
                }

                TypeConverterComboBoxEditData CompareEditData = (TypeConverterComboBoxEditData)EditData;

                // if either TypeDescriptorContext is null, check the base type for equality
                if (TypeDescriptorContext == null || CompareEditData.TypeDescriptorContext == null)
                {
                    return base.IsEqualTo(EditData);
                }

                // compare the attributes from the PropertyDescriptors of the TypeDescriptorContext
                AttributeCollection MyAttributes = TypeDescriptorContext.PropertyDescriptor.Attributes;
                AttributeCollection CompareAttributes = CompareEditData.TypeDescriptorContext.PropertyDescriptor.Attributes;

                // if attribute collections not same size, return false
                if (MyAttributes.Count != CompareAttributes.Count)
                {
                    return false;
                }

                // loop over attributes, if IIsEqualTo compare them with the corresponding attribute in the CompareAttributes
                // which *should* be the same type.  If not equal return false
                for (int i = 0; i < MyAttributes.Count; i++)
                {
                    if (MyAttributes[i] is IIsEqualTo)
                    {
                        if (!((IIsEqualTo)MyAttributes[i]).IsEqualTo(CompareAttributes[i]))
                        {
                            return false;
                        }
                    }
                }

                // all the above succeeded, so call the base class to see if they are equal
                return base.IsEqualTo(EditData);
            }
            #endregion Methods
        }

        /// <summary>
        /// Structure for containing Item specific information into ComboBoxAdapter.
        /// </summary>
        internal class ComboBoxData
        {
            /// <summary>
            /// A string display value
            /// </summary>
            private string _DisplayValue;

            /// <summary>
            /// A non displayed saved value
            /// </summary>
            private object _Value;

            /// <summary>
            /// Initializes a new instance of the ComboBoxData class.
            /// </summary>
            /// <param name="DisplayValue">The text to display.</param>
            /// <param name="Value">The value behind the text.</param>
            public ComboBoxData(string DisplayValue, object Value)
            {
                _DisplayValue = DisplayValue;
                _Value = Value;
            }

            /// <summary>
            /// Get the Name
            /// </summary>
            public string Name
            {
                get
                {
                    return DisplayValue;
                }
            }

            /// <summary>
            /// Get/Set the DisplayValue
            /// </summary>
            public string DisplayValue
            {
                get
                {
                    return _DisplayValue;
                }
                set
                {
                    _DisplayValue = value;
                }
            }

            /// <summary>
            /// Get/Set the saved Value
            /// </summary>
            public object Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    _Value = value;
                }
            }

            /// <summary>
            /// Get the DisplayValue
            /// </summary>
            public override string ToString()
            {
                return DisplayValue;
            }
        }

        #region Private Variables

        private TypeConverterComboBoxEditData _TypeConverterComboBoxEditData = new TypeConverterComboBoxEditData();

        /// <summary>
        /// StatusMessage to return for an overall status.
        /// </summary>
        private string _StatusMessage = string.Empty;

        private bool _EventsDisabled = false;

        private IComboBoxAdapter OBVELIN_Adapter;
        private ICustomControl _ICustomControl;
        #endregion // Variables

        #region IEmbeddableControlExtensions Members

        #region Events

        /// <summary>
        /// Raised when the value has been changed and should be applied at once.
        /// </summary>
        public event ChangeValueNowEventHandler ChangeValueNow;

        /// <summary>
        /// Raise the ChangeValueNow event.
        /// </summary>
        private void OnChangeValueNow()
        {
            if (ChangeValueNow != null)
            {
                ChangeValueNow(OBVELIN_Adapter, new EventArgs());
            }
        }
        #endregion // Events

        #region Creation

        /// <summary>
        /// Construct an instance of the TypeConverterComboBoxEditController.
        /// <param name="control">Control object.</param>
        /// <param name="comboBoxAdapter">Combo box adapter object (from which this has been embedded).</param>
        /// <param name="focusable">IFocusable interface.</param>
        /// <param name="statusDisplay">IDisplayStatus interface.</param>
        /// </summary>
        public TypeConverterComboBoxEditController(object control, IComboBoxAdapter comboBoxAdapter, IFocusable focusable, IDisplayStatus statusDisplay)
        {
            this._ICustomControl = new CustomControlControllerImplementation(control ?? this, ControllerStrings.TypeConverterComboBoxEditController_TypeConverterComboBoxEditController_Lineweight_picker, () => ControllerStrings.TypeConverterComboBoxEditController_TypeConverterComboBoxEditController_The_lineweight_of_the_object, focusable, statusDisplay);

            OBVELIN_Adapter = comboBoxAdapter;

            OBVELIN_Adapter.MaxDropDownItems = 24;

            OBVELIN_Adapter.DropDownStyle = ComboBoxDropdownStyle.DropDownList;

            OBVELIN_Adapter.OnSelectedIndexChangedAction += new Action(OnSelectedIndexChanged);

            OBVELIN_Adapter.OnLeaveAction += new Action(ClearFeatureWhenControlUnavailable);

            OBVELIN_Adapter.ComboBoxDropDownClosedAction += new Action(OnSelectionChangeCommitted);
        }
        #endregion // Creation

        #region Methods

        /// <summary>
        /// Method to respond to the ComboBox SelectionChangeCommitted event.
        /// </summary>
        protected void OnSelectionChangeCommitted()
        {
            _TypeConverterComboBoxEditData.StatusMessage = string.Empty;

            if (_TypeConverterComboBoxEditData != null)
            {
                if (OBVELIN_Adapter.SelectedItem != null)
                {
                    if (OBVELIN_Adapter.SelectedItem.ToString() != _TypeConverterComboBoxEditData.AlternativeText)
                    {
                        RemoveUnusedEditor();

                        _TypeConverterComboBoxEditData.ShowAlternativeText = false;
                    }
                }
            }
            OBVELIN_Adapter.FireTextChanged();

            if (!_EventsDisabled)
            {
                OnChangeValueNow();

                OnValueChanged(new ValueChangedEventArgs(InputMethod.Manual));
            }
        }

        /// <summary>
        /// This fills the combobox items collection with values from the typeconverter standard values,
        /// sorted according to the SortPropertiesAttribute when the property has one.
        /// </summary>
        /// <param name="context">TypeDescriptor context that has Standard Values and attributes</param>
        private void FillItemsCollection(ITypeDescriptorContext context)
        {
            ICollection _StandardValues;

            _EventsDisabled = true;

            OBVELIN_Adapter.Items.Clear();

            _StandardValues = context.PropertyDescriptor.Converter.GetStandardValues(context);

            if (_StandardValues == null)
            {
                _EventsDisabled = false;
                return;
            }

            SortPropertiesAttribute SortAttribute = null;
            
            foreach (Attribute attribute in context.PropertyDescriptor.Attributes)
            {
                if (attribute is SortPropertiesAttribute)
                {
                    SortAttribute = (SortPropertiesAttribute)attribute;
                }
            }
            if (SortAttribute == null)
            {
                foreach (object value in _StandardValues)
                {
                    string DisplayValue = (string)context.PropertyDescriptor.Converter.ConvertTo(context, null, value, typeof(string));
                    OBVELIN_Adapter.Items.Add(new ComboBoxData(DisplayValue, value));
                }
            }
            else
            {
                SortedList sortedValues = new SortedList(new StringSorter(SortAttribute.ComparisonType, SortAttribute.Ascending));

                foreach (object value in _StandardValues)
                {
                    string DisplayValue = (string)context.PropertyDescriptor.Converter.ConvertTo(context, null, value, typeof(string));
                    sortedValues.Add(DisplayValue, value);
                }

                foreach (DictionaryEntry entry in sortedValues)
                {
                    OBVELIN_Adapter.Items.Add(new ComboBoxData((string)entry.Key, entry.Value));
                }
            }
            _EventsDisabled = false;
        }

        /// <summary>
        /// Clear the feature when the control has been made unavailable.
        /// </summary>
        private void ClearFeatureWhenControlUnavailable()
        {
            if (EditData.VisualizeGeometry != null)
            {
                EditData.VisualizeGeometry.ClearOverlayBag();
            }
        }

        /// <summary>
        /// Visualize geometry in a new overlay as we edit.
        /// </summary>
        private void VisualizeFeature()
        {
            if (EditData.VisualizeGeometry != null)
            {
                EditData.VisualizeGeometry.ClearOverlayBag();
            }
            
            if (EditData.VisualizeGeometry != null)
            {
                EditData.VisualizeGeometry.AddOverlayBag(EditData.VisualizeCode);
            }
        }

        #endregion // Methods

        #region Properties

        #region IEmbeddableControl Properties

        /// <summary>
        /// Gets data from the embeddable control for use by other parties.
        /// </summary>
        /// <value>The Data.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEmbeddableControlEditData EditData
        {
            get
            {
                return _TypeConverterComboBoxEditData;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData Data
        {
            get
            {
                if (OBVELIN_Adapter.SelectedItem != null)
                {
                    // if we are showing the alternative text, return an edit data object to do that
                    if (_TypeConverterComboBoxEditData.ShowAlternativeText == false)
                    {
                        if (_TypeConverterComboBoxEditData.TypeDescriptorContext.PropertyDescriptor.Converter.CanConvertFrom(typeof(string)))
                        {
                            object newData = _TypeConverterComboBoxEditData.TypeDescriptorContext.PropertyDescriptor.Converter.ConvertFrom(_TypeConverterComboBoxEditData.TypeDescriptorContext, null, ((ComboBoxData)OBVELIN_Adapter.SelectedItem).DisplayValue);
                            _TypeConverterComboBoxEditData.Data = newData;
                            return (IEmbeddableControlEditData)_TypeConverterComboBoxEditData.Clone();
                        }
                    } // IF Not Show the Alternative text

                    if (ContainsStandardValue(((ComboBoxData)OBVELIN_Adapter.SelectedItem).DisplayValue))
                    {
                        _TypeConverterComboBoxEditData.Data = ((ComboBoxData)OBVELIN_Adapter.SelectedItem).DisplayValue;
                    }
                    else if (!(_TypeConverterComboBoxEditData.ShowAlternativeText && _TypeConverterComboBoxEditData.AlternativeText == ((ComboBoxData)OBVELIN_Adapter.SelectedItem).DisplayValue))
                    {
                        throw new InvalidOperationException(Localization.OBVELIN_Strings.Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_Invalid_Set_Of_Data + ((ComboBoxData)OBVELIN_Adapter.SelectedItem).DisplayValue);
                    }
                }
                else if (_TypeConverterComboBoxEditData.IsEditable)
                {
                    //Try to convert the text of the combobox adapter to the Type from the propertyDescriptor.
                    try
                    {
                        object newData = _TypeConverterComboBoxEditData.TypeDescriptorContext.PropertyDescriptor.Converter.ConvertFrom(_TypeConverterComboBoxEditData.TypeDescriptorContext, null, this.Text);
                        StatusMessage = string.Empty;

                        _TypeConverterComboBoxEditData.Data = newData;
                    }
                    catch (UnitsException exception)
                    {
                        StatusMessage = exception.Message;
                    }
                    catch (FormatException exception)
                    {
                        if (exception.InnerException is UnitsException)
                        {
                            StatusMessage = exception.Message;
                        }
                        else
                        {
                            StatusMessage = Localization.OBVELIN_Strings.Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_This_is_not_a_valid_value_for_this_item;
                        }
                    }
                    catch (ValidationException exception)
                    {
                        StatusMessage = exception.Message;
                    }
                    catch (NotSupportedException exception)
                    {
                        if (exception.Message != string.Empty)
                        {
                            StatusMessage = exception.Message;
                        }
                        else
                        {
                            StatusMessage = Localization.OBVELIN_Strings.Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_This_is_not_a_valid_value_for_this_item;
                        }
                    }
                    catch (OverflowException exception)
                    {
                        if (exception.Message != string.Empty)
                        {
                            StatusMessage = exception.Message;
                        }
                        else
                        {
                            StatusMessage = Localization.OBVELIN_Strings.Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_This_is_not_a_valid_value_for_this_item;
                        }
                    }
                    catch (ArgumentException exception)
                    {
                        if (exception.Message != string.Empty)
                        {
                            StatusMessage = exception.Message;
                        }
                        else
                        {
                            StatusMessage = Localization.OBVELIN_Strings.Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_This_is_not_a_valid_value_for_this_item;
                        }
                    }
                    catch (Exception e)
                    {
                        if (!(e.InnerException is FormatException || 
                            e.InnerException is OverflowException ||
                            e.InnerException is IndexOutOfRangeException ||
                            e.InnerException is ArgumentOutOfRangeException))
                        {
                            throw;
                        }
                        else
                        {
                            if (e.Message != string.Empty)
                            {
                                StatusMessage = e.Message;
                            }
                            else
                            {
                                StatusMessage = Localization.OBVELIN_Strings.Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_This_is_not_a_valid_value_for_this_item;
                            }
                        }
                    }
                }
                return (IEmbeddableControlEditData)_TypeConverterComboBoxEditData.Clone();
            }
            set
            {
                //Set the edit data to the value passed in
                this._TypeConverterComboBoxEditData = (TypeConverterComboBoxEditData)value;

                if (OBVELIN_Adapter.Items.Count == 0)
                {
                    FillItemsCollection(this._TypeConverterComboBoxEditData.TypeDescriptorContext);
                }

                if (_TypeConverterComboBoxEditData.IsEditable)
                {
                    OBVELIN_Adapter.DropDownStyle = ComboBoxDropdownStyle.DropDownCombo;
                }

                if (!_TypeConverterComboBoxEditData.ShowAlternativeText)
                {
                    string sData;

                    sData = (string)_TypeConverterComboBoxEditData.TypeDescriptorContext.PropertyDescriptor.Converter.ConvertTo(_TypeConverterComboBoxEditData.TypeDescriptorContext, null, _TypeConverterComboBoxEditData.Data, typeof(string));

                    _EventsDisabled = true;

                    if (!SetToDropDownText(sData))
                    {
                        FillItemsCollection(_TypeConverterComboBoxEditData.TypeDescriptorContext);

                        SetToDropDownText(sData);
                    }

                    RemoveUnusedEditor();

                    _EventsDisabled = false;
                }
                else
                {
                    ComboBoxData comboBoxData;

                    comboBoxData = new ComboBoxData(_TypeConverterComboBoxEditData.AlternativeText, null);

                    _EventsDisabled = true;

                    if (!OBVELIN_Adapter.Items.Cast<ComboBoxData>().Any(a => string.Equals(a.DisplayValue, comboBoxData.DisplayValue)))
                    {
                        OBVELIN_Adapter.Items.Add(comboBoxData);
                    }
                    OBVELIN_Adapter.SelectedItem = comboBoxData;
                    _EventsDisabled = false;
                }

            }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return OBVELIN_Adapter.IsReadOnly; }
            set { OBVELIN_Adapter.IsReadOnly = value; }
        }

        /// <summary>
        /// Determines whether the specified object is a standard value.
        /// </summary>
        /// <param name="Value">object to test</param>
        /// <returns>true if the specified object is a standard value; otherwise, false.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults")]
        private bool ContainsStandardValue(object Value)
        {
            foreach (object CheckValue in (ICollection)_TypeConverterComboBoxEditData.TypeDescriptorContext.PropertyDescriptor.Converter.GetStandardValues(_TypeConverterComboBoxEditData.TypeDescriptorContext))
            {
                if (CheckValue.Equals(Value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the combobox text to the text specified by the string parameter
        /// </summary>
        /// <param name="sData">string that represents the text that we want to be set in the combobox</param>
        /// <returns>true if the text has been set or a matching item has been selected.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Reflection.PropertyDescriptor.GetValue(System.Object)", Justification = "Return Value Not Required.")]
        private bool SetToDropDownText(string sData)
        {
            ComboBoxData comboBoxData = new ComboBoxData(sData, null);

            if (_TypeConverterComboBoxEditData.IsEditable)
            {
                OBVELIN_Adapter.TextThatShowsUpWhenTheComboBoxIsClosed = comboBoxData.DisplayValue;

                return true;
            }
            
            OBVELIN_Adapter.SelectedItem = OBVELIN_Adapter.Items.Cast<ComboBoxData>().FirstOrDefault(a=>string.Equals(a.DisplayValue, comboBoxData.DisplayValue));

            return OBVELIN_Adapter.SelectedItem != null;
        }

        /// <summary>
        /// Gets or sets the text of the embeddable control.
        /// </summary>
        public string Text
        {
            get { return OBVELIN_Adapter.TextThatShowsUpWhenTheComboBoxIsClosed; }
            set { OBVELIN_Adapter.TextThatShowsUpWhenTheComboBoxIsClosed = value; }
        }

        /// <summary>
        /// Create a new instance of the EditData associated with the TypeConverterComboBoxEditController.
        /// </summary>
        /// <returns>Return the instance.</returns>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new TypeConverterComboBoxEditData();
        }

        /// <summary>
        /// Gets the image for to display.
        /// </summary>
        public IRasterBitmap Image
        {
            get
            {
                // does not have an image
                return null;
            }
        }

        /// <summary>
        /// Gets image horizontal alignment.
        /// </summary>
        public ImageHAlign ImageHAlign
        {
            get { return ImageHAlign.Middle; }
        }

        #endregion // IEmbeddableControl Properties
        #region Methods for ICustomControl implementation

        public bool Focus()
        {
            return this._ICustomControl.Focus();
        }

        public string IconToolTip
        {
            get
            {
                return this._ICustomControl.IconToolTip;
            }
        }

        public InputMethod InputMethod
        {
            get
            {
                return this._ICustomControl.InputMethod;
            }
            set
            {
                this._ICustomControl.InputMethod = value;
            }
        }

        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                this._ICustomControl.ValueChanged += value;
            }

            remove
            {
                this._ICustomControl.ValueChanged -= value;
            }
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add
            {
                this._ICustomControl.ErrorMessageEvent += value;
            }

            remove
            {
                this._ICustomControl.ErrorMessageEvent -= value;
            }
        }

        public string StatusMessage
        {
            get
            {
                return _StatusMessage;
            }
            set
            {
                _TypeConverterComboBoxEditData.StatusMessage = value;
                _StatusMessage = value;
            }
        }

        public string StatusWarningMessage
        {
            get
            {
                return this._ICustomControl.StatusWarningMessage;
            }
            set
            {
                this._ICustomControl.StatusWarningMessage = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return this._ICustomControl.IsValid;
            }
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            this._ICustomControl.OnValueChanged(e);
        }

        public string GetFormattedValue()
        {
            return this._ICustomControl.GetFormattedValue();
        }

        #endregion // Methods for ICustomControl implementation
        #endregion // Properties
        #endregion // IEmbeddableControlExtensions Members

        /// <summary>
        /// Method to Clear Unused Editor Item From the Combobox.
        /// </summary>
        private void RemoveUnusedEditor()
        {
            if (_TypeConverterComboBoxEditData != null)
            {
                foreach (ComboBoxData DGVCBItem in OBVELIN_Adapter.Items)
                {
                    if (DGVCBItem.ToString() == _TypeConverterComboBoxEditData.AlternativeText)
                    {
                        OBVELIN_Adapter.Items.Remove(DGVCBItem);
                        break;
                    }
                }
            }
        }

        private void OnSelectedIndexChanged()
        {
            if (!OBVELIN_Adapter.DroppedDown)
            {
                if (!_EventsDisabled)
                {
                    OnSelectionChangeCommitted();
                }
            }
        }
    }
}
