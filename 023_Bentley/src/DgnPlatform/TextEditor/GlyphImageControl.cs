/*
 * A FrameworkElement that draws one glyph image from a cached ImageSource. The cache is filled by
 * AcquireImageSource before each measure, arrange and render. It is dropped whenever GlyphCode or
 * GlyphRenderer changes, and all three properties are marked AffectsRender, so a change also
 * triggers a redraw. Without an image, the control sizes itself from the renderer's glyph size,
 * and with no renderer it takes no space. Dispose releases the cached image.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// WPF control used for drawing font glyph images in the browser.
    /// </summary>
    internal sealed partial class GlyphImageControl : FrameworkElement, IDisposable
        {
        #region Data Members

        /// <summary>
        /// Defaults to UInt32.MaxValue, not 0. Its change callback clears the cached image so the
        /// next layout or render acquires a new one.
        /// </summary>
        public static readonly DependencyProperty GlyphCodeProperty = DependencyProperty.Register
                                                                        ("GlyphCode",
                                                                        typeof (UInt32),
                                                                        typeof (GlyphImageControl),
                                                                        new FrameworkPropertyMetadata
                                                                            (
                                                                            UInt32.MaxValue, 
                                                                            FrameworkPropertyMetadataOptions.AffectsRender,
                                                                            new PropertyChangedCallback (OnGlyphCodeChanged)
                                                                            )
                                                                        );

        /// <summary>
        /// Marked AffectsRender, so setting it schedules a redraw.
        /// </summary>
        public static readonly DependencyProperty GlyphFontProperty = DependencyProperty.Register
                                                                        ("GlyphFont",
                                                                        typeof (DgnFontHolder),
                                                                        typeof (GlyphImageControl),
                                                                        new FrameworkPropertyMetadata
                                                                            (
                                                                            null, 
                                                                            FrameworkPropertyMetadataOptions.AffectsRender
                                                                            )
                                                                        );

        /// <summary>
        /// Holds a native renderer pointer as an IntPtr, defaulting to IntPtr.Zero. Changing it
        /// clears the cached image in the same way as GlyphCode.
        /// </summary>
        public static readonly DependencyProperty GlyphRendererProperty = DependencyProperty.Register
                                                                            (
                                                                            "GlyphRenderer",
                                                                            typeof (IntPtr),
                                                                            typeof (GlyphImageControl),
                                                                            new FrameworkPropertyMetadata
                                                                                (
                                                                                IntPtr.Zero, 
                                                                                FrameworkPropertyMetadataOptions.AffectsRender,
                                                                                new PropertyChangedCallback (OnRendererChanged)
                                                                                )
                                                                            );

        /// <summary>
        /// The cached image, acquired lazily. A null value makes the next AcquireImageSource call
        /// produce a new one.
        /// </summary>
        ImageSource     m_imageSource;

        #endregion

        #region Properties

        public UInt32 GlyphCode
            {
            get { return (UInt32) GetValue (GlyphCodeProperty); }
            set { SetValue (GlyphCodeProperty, value); }
            }

        public DgnFontHolder GlyphFont
            {
            get { return (DgnFontHolder) GetValue (GlyphFontProperty); }
            set { SetValue (GlyphFontProperty, value); }
            }

        public IntPtr GlyphRenderer
            {
            get { return (IntPtr) GetValue (GlyphRendererProperty); }
            set { SetValue (GlyphRendererProperty, value); }
            }

        #endregion

        #region Methods

        void DestroyControl ()
            {
            ReleaseImageSource();
            }
        
        /// <summary>
        /// Disposes the cached image only if it implements IDisposable; otherwise this does
        /// nothing.
        /// </summary>
        void ReleaseImageSource ()
            {
            IDisposable disposable = m_imageSource as IDisposable;

            if (null != disposable)
                disposable.Dispose();
            }
        
        /// <summary>
        /// Only drops the reference. Because the property has AffectsRender, WPF rerenders, and
        /// OnRender then acquires a new image.
        /// </summary>
        static void OnGlyphCodeChanged (DependencyObject sender, DependencyPropertyChangedEventArgs args)
            {
            ((GlyphImageControl) sender).m_imageSource = null;
            }

        static void OnRendererChanged (DependencyObject sender, DependencyPropertyChangedEventArgs args)
            {
            ((GlyphImageControl) sender).m_imageSource = null;
            }

        /// <summary>
        /// Ignores the constraint. It returns the image's own size if one is cached, otherwise a
        /// square read from the renderer's memory, otherwise 0 by 0.
        /// </summary>
        unsafe Size MeasureArrangeHelper (Size constraint)
            {
            AcquireImageSource();

            ImageSource     imageSource = m_imageSource;

            if (null != imageSource)
                return new Size (m_imageSource.Width, imageSource.Height);

            IntPtr          rendererPtr = GlyphRenderer;

            if (IntPtr.Zero != rendererPtr)
                {
                GlyphViewport*   renderer = (GlyphViewport*) rendererPtr.ToPointer();
                // Reads a uint directly at byte offset 1256 inside the native renderer and uses it
                // for both width and height.
                uint             glyphSize = *(uint*) ((byte*) renderer + 1256);

                return new Size ((double) glyphSize, (double) glyphSize);
                }

            return new Size (0.0, 0.0);
            }

        /// <summary>
        /// Arrange uses the same desired size as measure, so the final size never depends on the
        /// space offered.
        /// </summary>
        protected override sealed Size ArrangeOverride (Size constraint)
            {
            return MeasureArrangeHelper (constraint);
            }
        
        protected override sealed Size MeasureOverride (Size constraint)
            {
            return MeasureArrangeHelper (constraint);
            }

        /// <summary>
        /// Stretches the cached image over the whole render area from the origin, and draws nothing
        /// when no image is available.
        /// </summary>
        protected override sealed void OnRender (DrawingContext dc)
            {
            AcquireImageSource();

            if (null != m_imageSource)
                {
                Rect    rect = new Rect (new Point (0.0, 0.0), RenderSize);

                dc.DrawImage (m_imageSource, rect);
                }
            }
        
        /// <summary>
        /// Both branches end by releasing the cached image, since DestroyControl does nothing else.
        /// </summary>
        protected void Dispose (bool disposing)
            {
            if (disposing)
                {
                DestroyControl();
                }
            else 
                {
                ReleaseImageSource();
                }
            }
                
        /// <summary>
        /// Suppresses finalization after explicit disposal, so cleanup runs only once through this
        /// path.
        /// </summary>
        public void Dispose ()
            {
            Dispose (true);
            GC.SuppressFinalize (this);
            }

        #endregion
        }
    }
