/*
 * Shows an extract-line panel and turns enumeration values into localized display text. When the
 * post QA/QC element becomes disabled, the panel moves its tab control to the second tab. The
 * converter looks up a resource string whose key is built from the enumeration value's namespace,
 * type name and value name.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction;
using Brimeto.Vce.UI.Controls.Wpf;

namespace Brimeto.Vce.UI.ScanningCommands.Views
{
    /// <summary>
    /// Interaction logic for ExtractLineUserControl.xaml
    /// </summary>
    public partial class ExtractLineUserControl : UserControl
    {
        public ExtractLineUserControl()
        {
            InitializeComponent();
            
            // The handler runs on each change of IsEnabled, but it only acts when the new state is
            // disabled.
            PostQaQc.IsEnabledChanged += new DependencyPropertyChangedEventHandler(PostQaQc_IsEnabledChanged);            
        }

        void PostQaQc_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (PostQaQc.IsEnabled == false)
            {
                // Index 1 is the second tab, so the view moves off whichever tab was showing.
                TabControl.SelectedIndex = 1;
            }
        } 
    }

    /// <summary>
    /// Class to display friendly name
    /// </summary>
    public class EnumLocalizationConverter : IValueConverter
    {
        private string ResolveResourceString(Enum obj)
        {
            Type enumType = obj.GetType();
            // For a value Left of enum type Kind in namespace A.B, the key is "A.B.Kind.Left".
            return AssemblyContext.GetResourceString(string.Format("{0}.{1}.{2}", enumType.Namespace, enumType.Name, obj), false);
        }

        #region IValueConverter Members

        /// <summary>
        /// Converts  the object to string
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not an enumeration fails at this cast, and a null value fails at
            // GetType inside ResolveResourceString.
            Enum enumObject = (Enum)value;
            return ResolveResourceString(enumObject);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back always gives an empty string, never an enumeration value.
            return string.Empty;
        }

        #endregion
    }
}
