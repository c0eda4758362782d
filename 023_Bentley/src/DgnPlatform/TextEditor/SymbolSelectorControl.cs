/*
 * A symbol selector control that owns a native glyph viewport and exposes its address through the
 * read-only GlyphRenderer property. InitRenderers must run before the renderer is used, and
 * Dispose releases it. The handlers turn font-picker and glyph-grid input into this control's
 * routed events. Hovering over a glyph selects it, and a left click raises SymbolSelected with the
 * glyph as a UTF-32 string, after mapping non-Unicode font codes to Unicode.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Bentley.UI.Controls.Wpf;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Symbol Selector control.
    /// </summary>
    internal sealed partial class SymbolSelectorControl : SymbolSelectorBase, IDisposable
        {
        #region Data Members

        /// <summary>
        /// Read-only, so only this class can publish the renderer pointer; the default IntPtr.Zero
        /// means no renderer.
        /// </summary>
        static readonly DependencyPropertyKey GlyphRendererPropertyKey = DependencyProperty.RegisterReadOnly
                                                                            (
                                                                            "GlyphRenderer",
                                                                            typeof(IntPtr),
                                                                            typeof (SymbolSelectorControl),
                                                                            new FrameworkPropertyMetadata (IntPtr.Zero)
                                                                            );

        public static readonly DependencyProperty GlyphRendererProperty = GlyphRendererPropertyKey.DependencyProperty;

        /// <summary>
        /// The same pointer that InitRenderers publishes through GlyphRenderer.
        /// </summary>
        unsafe GlyphViewport*   m_glyphRenderer;
        unsafe GlyphViewport*   m_glyphSwatchRenderer;
        GlyphGrid               m_glyphGrid;

        #endregion

        #region Properties

        public IntPtr GlyphRenderer
            {
            get { return (IntPtr) GetValue (GlyphRendererProperty); }
            private set { SetValue (GlyphRendererPropertyKey, value); }
            }

        #endregion

        #region Methods

        /// <summary>
        /// Allocates 1272 bytes of native memory and constructs a viewport in it for the host's
        /// window and model. The result is stored both as a raw pointer and in the GlyphRenderer
        /// property.
        /// </summary>
        public unsafe void InitRenderers ()
            {
            GlyphViewport*  memory = (GlyphViewport*) NativeMethods.Allocate (1272);
            GlyphViewport*  renderer = null;
            bool            constructed = false;

            try
                {
                // If allocation returns null, construction is skipped but the flag is still set,
                // so nothing is freed, and GlyphRenderer stays IntPtr.Zero.
                if (null != memory)
                    renderer = NativeMethods.ConstructGlyphViewport (memory, m_host.GetWindowHandle(), m_host.GetDgnModelR(), 24);

                constructed = true;
                }
            finally
                {
                // Frees the memory only when ConstructGlyphViewport throws. The exception then
                // propagates, and neither field is changed.
                if (!constructed)
                    NativeMethods.Free (memory);
                }

            m_glyphRenderer = renderer;
            GlyphRenderer = new IntPtr (renderer);
            }

        /// <summary>
        /// ReadLocalValue returns UnsetValue when SymbolFont has no local value, and the "as" cast
        /// turns that into null. In that case no FontChanged event is raised and focus stays where
        /// it is.
        /// </summary>
        void OnFontPickerSelectionChanged (object sender, SelectionChangedEventArgs args)
            {
            DgnFontHolder newFont = ReadLocalValue (SymbolFontProperty) as DgnFontHolder;

            if (null != newFont)
                {
                // Forwards the picker's removed and added items under FontChangedEvent, then moves
                // focus to the glyph grid.
                RaiseEvent (new SelectionChangedEventArgs (FontChangedEvent, args.RemovedItems, args.AddedItems));
                m_glyphGrid.Focus();
                }
            }

        /// <summary>
        /// Walks up from the element under the mouse to its ListBoxItem, so hovering over any part
        /// of an item selects it. Hovering over a gap between items changes nothing.
        /// </summary>
        void OnGlyphGridMouseMove (object sender, MouseEventArgs args)
            {
            ListBoxItem item = WpfUtilities.FindFirstParentOfType<ListBoxItem> ((DependencyObject) args.OriginalSource);

            if (null != item)
                {
                ListBox    listBox = (ListBox)sender;

                listBox.Focus();
                listBox.SelectedValue = item.Content;
                }
            }

        /// <summary>
        /// Handles only the left button, and only over a ListBoxItem. Marking the event handled
        /// keeps the mouse-up from being processed further.
        /// </summary>
        unsafe void OnGlyphGridMouseUp (object sender, MouseButtonEventArgs args)
            {
            if (MouseButton.Left == args.ChangedButton)
                {
                ListBoxItem item = WpfUtilities.FindFirstParentOfType<ListBoxItem> ((DependencyObject) args.OriginalSource);

                if (null != item)
                    {
                    args.Handled = true;

                    List<string>   addedSymbols = new List<string>();
                    // Each item's Content must be a boxed UInt32, or this cast throws.
                    uint           codePoint = (UInt32) item.Content;
                    DgnFont*       font = SymbolFont.GetFont();

                    // For a non-Unicode font, the item value is cut to 16 bits and mapped to a
                    // Unicode code point before it is encoded.
                    if (false == NativeMethods.IsUnicodeFont (font))
                        codePoint = NativeMethods.ToUnicodeCodePoint (font, (ushort) codePoint);

                    // Encodes the code point the same way as FavoriteSymbol.CodePointToCharacter,
                    // but without the zero check. For example, 0x41 becomes "A".
                    addedSymbols.Add (System.Text.Encoding.UTF32.GetString (BitConverter.GetBytes (codePoint)));
                    // Raises SymbolSelected with an empty removed list and the one new symbol
                    // string as the added item.
                    RaiseEvent (new SelectionChangedEventArgs (SymbolSelectedEvent, new List<string>(), addedSymbols));
                    }
                }
            }

        /// <summary>
        /// Re-raises the closing of the context menu as this control's own routed event, with this
        /// control as the source.
        /// </summary>
        void OnSymbolContextMenuClosed (object sender, RoutedEventArgs args)
            {
            RaiseEvent (new RoutedEventArgs (SymbolSelectorBase.SymbolContextMenuClosedEvent, this));
            }

        void DestroyControl ()
            {
            ReleaseRenderers();
            }

        /// <summary>
        /// Both branches release the renderers, since DestroyControl does nothing else.
        /// </summary>
        protected void Dispose (bool disposing)
            {
            if (disposing)
                {
                DestroyControl();
                }
            else 
                {
                ReleaseRenderers();
                }
            }
                
        /// <summary>
        /// Suppresses finalization after explicit disposal, so the renderers are released through
        /// this call only.
        /// </summary>
        public void Dispose ()
            {
            Dispose (true);
            GC.SuppressFinalize (this);
            }

        #endregion
        }
    }
