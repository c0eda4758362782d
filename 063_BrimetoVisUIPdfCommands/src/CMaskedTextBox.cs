using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.PdfCommands
{
    /// <summary>
    /// Custom text control used in the UI that has the notation of "masked" input.  Typically useful
    /// for controling acceptable values in the text box like numbers only etc.
    /// </summary>
    public class CMaskedTextBox : TextBox
    {
        #region "Static Members"
        /// <summary>Mask applied to the control as a standard Regular Expression.</summary>
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register("Mask", typeof(string), typeof(CMaskedTextBox), new UIPropertyMetadata("", _OnMaskChanged));
        /// <summary>Represents what type of mask is in use.</summary>
        public static readonly DependencyProperty MaskTypeProperty = DependencyProperty.Register("MaskType", typeof(MASKTYPE), typeof(CGridEditControl), new UIPropertyMetadata(MASKTYPE.Unknown));
        #endregion

        #region "Protected Members"
        /// <summary>Mask/format applied to the text box when using Regular Expression notation.</summary>
        protected Regex m_oRegex;
        #endregion

        #region "Text Control Overrides"
        /// <summary>Handles the PreviewKeyDown event.  Suppresses the key when the resulting input does not pass the mask test.</summary>
        /// <param name="oArgs">Event arguments indicating the keys used during the event.</param>
        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs oArgs)
        {
            string sNewText = "";
            switch (oArgs.Key)
            {
                case System.Windows.Input.Key.Back:
                    if (SelectionStart > 0)
                    {
                        sNewText = Text.Remove(SelectionStart - 1);
                    }
                    break;
                case System.Windows.Input.Key.Delete:
                    sNewText = Text.Remove(SelectionStart, SelectionLength);
                    break;
                default:
                    base.OnPreviewKeyDown(oArgs);
                    return;
            }
            if (!_ShouldAllowKeyboardInput(sNewText))
            {
                oArgs.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(oArgs);
        }
        /// <summary>Handles the PreviewTextInput.  Allows or supresses keyboard input or paste actions to the text box based on the mask test.</summary>
        /// <param name="oArgs">Event arguments describing the actions triggering the event.</param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs oArgs)
        {
            if (_ShouldAllowKeyboardInput(oArgs.Text))
            {
                base.OnPreviewTextInput(oArgs);
                return;
            }
            oArgs.Handled = true;
        }
        #endregion

        #region "Protected Methods"
        /// <summary>Determines if keyboard input is valid for the given context.</summary>
        /// <param name="sKeyboardInput">The keyboard input to check.</param>
        protected virtual bool _ShouldAllowKeyboardInput(string sKeyboardInput)
        {
            try
            {
                int nCursorPos = SelectionStart;
                string sText = Text;
                sText = Text.Remove(nCursorPos, SelectionLength);
                sText = sText.Insert(nCursorPos, sKeyboardInput);
                switch (MaskType)
                {
                    case MASKTYPE.Double:
                        {
                            if (sKeyboardInput == ".")
                            {
                                return false;
                            }
                            if ((sText == "-") || (sText == "."))
                            {
                                return true;
                            }
                            double nTest = 0.0;
                            if (!double.TryParse(sText, out nTest))
                            {
                                return false;
                            }
                            return true;
                        }
                    case MASKTYPE.Integer:
                        {
                            if (sKeyboardInput == ".")
                            {
                                return false;
                            }
                            if ((sText == "-") || (sText == "."))
                            {
                                return true;
                            }
                            Int64 nTest = 0;
                            if (!Int64.TryParse(sText, out nTest))
                            {
                                return false;
                            }
                            return true;
                        }
                    case MASKTYPE.RegularExpression:
                        {
                            if (m_oRegex == null)
                            {
                                return true;
                            }
                            Match oMatch = m_oRegex.Match(sText);
                            if (oMatch.Success)
                            {
                                if (oMatch.Length == sText.Length)
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                    case MASKTYPE.Unknown:
                        {
                            return true;
                        }
                }
            }
            catch (Exception)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region "Properties"
        /// <summary>Regular expression mask to use with the masked text box.</summary>
        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }
        #endregion

        #region "Event Handlers"
        /// <summary>Handles the MaskChanged eventing for dependency property.  Specifically handles updating the application layer
        /// when the mask/format has updated.</summary>
        /// <param name="oObject">Object raising the mask change event.  In practice this should be the source object.</param>
        /// <param name="oArgs">Event arguments including hte new value.</param>
        public static void _OnMaskChanged(DependencyObject oObject, DependencyPropertyChangedEventArgs oArgs)
        {
            (oObject as CMaskedTextBox)._SetRegularExpression(oArgs.NewValue as string);
        }
        #endregion

        #region "Public Methods"
        /// <summary>Sets the regular expression in the control and switches the mask type to Regular Expression.</summary>
        /// <param name="sMask">Regular expression to use.</param>
        protected virtual CResult _SetRegularExpression(string sMask)
        {
            try
            {
                MaskType = MASKTYPE.RegularExpression;
                m_oRegex = new Regex(sMask, RegexOptions.Compiled);
                return CResult.Success;
            }
            catch (Exception oException)
            {
                return CResult.FromException(oException);
            }
        }
        #endregion

        #region "Properties"
        public MASKTYPE MaskType
        {
            get { return (MASKTYPE)GetValue(MaskTypeProperty); }
            set { SetValue(MaskTypeProperty, value); }
        }
        #endregion
    }
}
