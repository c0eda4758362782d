// Stand-in for the host's Vis SDK: WPF helpers (ancestors, hit testing, combo items, typed text values).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Brimeto.Vis.UI.Core
{
    public static class CWpf
    {
        /// <summary>The nearest element of the type at or above the element in the visual (else logical) tree.</summary>
        public static DependencyObject GetAncestor(DependencyObject oElement, Type oType)
        {
            while (oElement != null)
            {
                if (oType.IsInstanceOfType(oElement))
                    return oElement;
                DependencyObject oParent = oElement is Visual ? VisualTreeHelper.GetParent(oElement) : null;
                oElement = oParent ?? LogicalTreeHelper.GetParent(oElement);
            }
            return null;
        }

        public static Window GetParentWnd(DependencyObject oElement) => GetAncestor(oElement, typeof(Window)) as Window;

        /// <summary>The topmost element of the type under a point of the element.</summary>
        public static T GetItemAtLocation<T>(Visual oElement, Point oPoint) where T : DependencyObject
        {
            T oFound = null;
            VisualTreeHelper.HitTest(oElement, null, r =>
            {
                oFound = GetAncestor(r.VisualHit, typeof(T)) as T;
                return oFound != null ? HitTestResultBehavior.Stop : HitTestResultBehavior.Continue;
            }, new PointHitTestParameters(oPoint));
            return oFound;
        }

        public static CComboBoxItem AddItem(ComboBox oCombo, string sText, object oData)
        {
            var oItem = new CComboBoxItem { Content = sText, Data = oData };
            oCombo.Items.Add(oItem);
            return oItem;
        }

        public static bool SelectItemFromData(ComboBox oCombo, object oData)
        {
            foreach (var oItem in oCombo.Items)
            {
                if (oItem is CComboBoxItem oComboItem && Equals(oComboItem.Data, oData))
                {
                    oCombo.SelectedItem = oItem;
                    return true;
                }
            }
            return false;
        }

        public static T GetSelectedItemData<T>(ComboBox oCombo, T oDefault)
        {
            return oCombo.SelectedItem is CComboBoxItem oItem && oItem.Data is T oData ? oData : oDefault;
        }

        /// <summary>The text of a text box read as a value of the type (invariant culture), or the default where it does not read.</summary>
        public static T GetValue<T>(TextBox oText, T oDefault)
        {
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, oText.Text.Trim());
            }
            catch (Exception)
            {
                return oDefault;
            }
        }

        public static bool IsDesignMode(DependencyObject oElement) => DesignerProperties.GetIsInDesignMode(oElement);

        public static BitmapImage LoadImage(string sFilename)
        {
            var oImage = new BitmapImage();
            oImage.BeginInit();
            oImage.CacheOption = BitmapCacheOption.OnLoad;
            oImage.UriSource = new Uri(sFilename, UriKind.RelativeOrAbsolute);
            oImage.EndInit();
            return oImage;
        }
    }
}
