using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// A WPF data value converter which converts an instance of <code>System.String</code> which is expected to be a full file pathname into a <code>String</code> containing just the file name without the path.
    /// </summary>
    /// <remarks>
    /// This class is intended to be used as the "Converter" field of a <see cref="System.Windows.Data.Binding"/> instance. For example <code>MyTextBox.SetBinding(TextBox.TextProperty, WpfBindingFactory.CreateToPropertyOfObject("ProjectFilePath", myDataContextObject, FileNameFromFullPathConverter.GetInstance(), BindingMode.OneWay));</code> This converter converts from a property which provides the absolute path to a .NET source code file into a string which contains just the file name along with the extension. Suppose the dataContext object returns the absolute pathname "C:\\TEMP\\HelloWorldProgram.cs" in response to a query of the ProjectFilePath property -- the converter will cause the TextBox's Text to be set as "HelloWorldProgram.cs."
    /// </remarks>
    internal sealed class FileNameFromFullPathConverter : IValueConverter
    {
        //********************************************************************************
        // Private members
        //********************************************************************************
        private static FileNameFromFullPathConverter s_instance = null;


        //********************************************************************************
        // Public methods
        //********************************************************************************
        public static FileNameFromFullPathConverter GetInstance()
        {
            // Lazy creation without locking; two threads racing here could each build an instance.
            // That is harmless because the converter keeps no state.
            if (null == s_instance)
            {
                s_instance = new FileNameFromFullPathConverter();
            }
            return s_instance;
        }


        //********************************************************************************
        // Public methods
        //********************************************************************************
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string inputs become null through "as", so they fall into the empty-result
            // branch instead of throwing.
            string path = value as string;
            if (string.IsNullOrEmpty(path))
            {
                // Empty string rather than null keeps a bound TextBox showing nothing when no path
                // is set.
                return string.Empty;
            }
            else
            {
                // Everything after the last directory separator is kept, e.g. "C:\TEMP\a.cs" gives
                // "a.cs"; a path ending in a separator gives an empty string.
                return Path.GetFileName(path);
            }
        }


        //********************************************************************************
        // Public methods
        //********************************************************************************
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported; in release builds the assert is gone and
            // UnsetValue tells the binding to leave the source untouched.
            Debug.Assert(false, "FileNameFromFullPathConverter cannot ConvertBack.");
            return DependencyProperty.UnsetValue;
        }
    }
}
