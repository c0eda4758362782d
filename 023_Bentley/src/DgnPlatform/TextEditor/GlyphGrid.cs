using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Diagnostics;
using System.Collections.Generic;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// A ListBox control that wraps its items onto multiple lines to become a grid of items.
    /// </summary>
    /// <remarks>
    /// To use this class simply data bind the ItemsSource property to something meaningful.
    /// </remarks>
    internal sealed partial class GlyphGrid : ListBox
    {
        private unsafe HWND__* m_windowHandle;

        /// <summary>
        /// The dependency property to supply which font this grid is displaying.
        /// </summary>
        public static readonly DependencyProperty GlyphFontProperty =
            DependencyProperty.Register("GlyphFont", typeof(DgnFontHolder), typeof(GlyphGrid),
            new FrameworkPropertyMetadata(null, OnGlyphFontChanged));

        public DgnFontHolder GlyphFont
        {
            get 
            {
                return (DgnFontHolder) GetValue (GlyphFontProperty);
            }
            set 
            {
                SetValue (GlyphFontProperty, value);
            }
        }

        /// <summary>
        /// Since we ItemsSource is a List<UInt32> the Tag property is not available to store the CodePoint. For this reason
        /// we are just replacing the items with List<UInt32>.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private static unsafe void OnGlyphFontChanged (DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            GlyphGrid thisGrid = (GlyphGrid) sender;
            
            // Clearing GlyphFont (NewValue null) leaves the grid with an empty list.
            if (null == args.NewValue)
            {
                thisGrid.ItemsSource = new List<UInt32>();
                return;
            }
            DgnFont* newFont = ((DgnFontHolder) args.NewValue).GetFont();
            
            List<UInt32> glyphCodes = new List<UInt32>();
            // Shape and Stroke fonts share one fill path; an unknown font type only asserts in
            // debug builds and leaves the grid with an empty list.
            switch(newFont->GetFontType())
            {
                case DgnFontType.Shape:
                    thisGrid.FillGlyphCodeListForNonTrueTypeFont (glyphCodes, newFont);
                    break;
                case DgnFontType.TrueType:
                    thisGrid.FillGlyphCodeListForTrueTypeFont (glyphCodes, newFont);
                    break;
                case DgnFontType.Stroke:
                    thisGrid.FillGlyphCodeListForNonTrueTypeFont (glyphCodes, newFont);
                    break;
                default:
                    System.Diagnostics.Debug.Assert (false, "Unknown DgnFontType.");
                    break;
            }
            
            // A new list is assigned rather than filling the old one, because a plain List raises
            // no change notifications and the panel would not see added codes.
            thisGrid.ItemsSource = glyphCodes;
        }

        /// <summary>
        /// Sets up the GlyphGrid
        /// </summary>
        /// <param name="windowHandle">The Popup's window handle</param>
        public unsafe GlyphGrid (HWND__* windowHandle)
        {
            m_windowHandle = windowHandle;
            
            // setup a grid panel for the glyphs
            Resources.MergedDictionaries.Add (DgnTextEditorResourceDictionary.GetSharedInstance());
            
            // use a glpyh image as the root visual
            // of the data template.
            FrameworkElementFactory borderElement = new FrameworkElementFactory (typeof (GlyphImageControl));

            // disable the margin, as its broken and takes a pain to configure.
            Thickness margin = new Thickness (0.0);
            borderElement.SetValue (Control.MarginProperty, margin);

            // bindings
            borderElement.SetBinding (GlyphImageControl.GlyphCodeProperty, new Binding());
            // Each item binds GlyphFont and GlyphRenderer back to this grid, so every cell redraws
            // when either grid property changes.
            borderElement.SetBinding (GlyphImageControl.GlyphFontProperty, Bentley.UI.Controls.Wpf.WpfBindingFactory.CreateToPropertyOfObject ("GlyphFont", this));
            borderElement.SetBinding (GlyphImageControl.GlyphRendererProperty, Bentley.UI.Controls.Wpf.WpfBindingFactory.CreateToPropertyOfObject ("GlyphRenderer", this));

            // set border as DataTemplate
            DataTemplate itemTemplate = new DataTemplate (typeof (UInt32));  /* Note: We're bound to a List<UInt32> */
            itemTemplate.VisualTree = borderElement;

            // FindResource throws if the key is missing, so the shared dictionary must be merged
            // first.
            ItemContainerStyle = (Style) FindResource ("GlyphGridItemContainerStyle");
            ItemTemplate = itemTemplate;
            ItemsPanel = (ItemsPanelTemplate) FindResource ("GlyphGridItemsPanelTemplate");

            // Horizontal scrolling is disabled so the panel gets a finite width and wraps items
            // into rows; with infinite width everything would go on one row.
            ScrollViewer.SetHorizontalScrollBarVisibility (this, ScrollBarVisibility.Disabled);
        }

        private unsafe void FillGlyphCodeListForNonTrueTypeFont (List<UInt32> glyphCodes, DgnFont* newFont)
        {
            // The loop variable is UInt16; a last code of 65535 would wrap idx to 0 and never end.
            for (UInt16 idx = newFont->GetFirstCharCode(); idx <= newFont->GetLastCharCode(); idx++)
            {
                // Codes with no glyph in the range are skipped, so list position is not code minus
                // first code.
                if (newFont->GetGlyph (idx))
                { 
                    glyphCodes.Add (idx);
                }
            }
        }

        /// <summary>
        /// Holds a native renderer pointer as IntPtr; IntPtr.Zero means no renderer has been set.
        /// </summary>
        public static readonly DependencyProperty GlyphRendererProperty =
            DependencyProperty.Register ("GlyphRenderer", typeof(IntPtr), typeof(GlyphGrid),
            new FrameworkPropertyMetadata (IntPtr.Zero));

        public IntPtr GlyphRenderer
        {
            get 
            {
                return (IntPtr) GetValue (GlyphRendererProperty);
            }
            set 
            {
                SetValue (GlyphRendererProperty, value);
            }
        }
    }
}
