using System;
using System.Reactive;
using ReactiveUI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Control image and its visibility are handled here.
    /// </summary>
    public class ShowHideIcon : IShowHideMyIcon
    {
        private readonly IImageElementAdapter _iconImage;
        /// <summary>
        /// Called with a file path each time SetImagePath runs; a null result is treated as "no
        /// image".
        /// </summary>
        private readonly Func<string, IRasterBitmap> _imageGetterFunc;

        /// <summary>
        /// Constructor for ShowHideIcon class. 
        /// </summary>
        /// <param name="iconImage">Getting control's icon image through an adapter via constructor or create it.</param>
        /// <param name="imageGetterFunc">Creates Brimeto.Sdk.UserInterfaces.RasterBitmap from file path; This function should have the parameter of file path</param>
        public ShowHideIcon(IImageElementAdapter iconImage, Func<string, IRasterBitmap> imageGetterFunc)
        {
            _iconImage = iconImage;
            _imageGetterFunc = imageGetterFunc;
        }

        /// <summary>
        /// Set the icon image with path
        /// </summary>
        /// <param name="imagePath">Image path</param>
        public void SetImagePath(string imagePath)
        {
            // The path is handed to the getter unchecked; how a null or missing path is handled is
            // up to that function.
            var iconImage = _imageGetterFunc(imagePath);
            // A failed lookup leaves the current image in place instead of clearing it; use
            // SetImage(null) to clear.
            if (iconImage != null)
                _iconImage.Image = iconImage;
        }

        /// <summary>
        /// Set the icon image with icon image object
        /// </summary>
        /// <param name="image">Control image</param>
        public void SetImage(IRasterBitmap image)
        {
            // Unlike SetImagePath, null is assigned as is.
            _iconImage.Image = image;
        }

        /// <summary>
        /// Gets the control image;
        /// </summary>
        public IRasterBitmap ControlImage => _iconImage.Image;

        /// <summary>
        /// Gets or sets Function in which control display on UI.
        /// </summary>
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
        {
            // The tooltip factory lives on the adapter, so this wrapper holds no state of its own
            // for it.
            get => _iconImage.ToolTipFunc;
            set => _iconImage.ToolTipFunc = value;
        }

        /// <summary>
        /// Shows control's icon. Sets visibility property of icon image to visible
        /// </summary>
        /// <param name="showIcon">True - Visible, False - Hidden</param>
        public void ShowControlIcon(bool showIcon)
        {
            // False maps to Hidden, not a collapsed state, so the icon's space in the layout is
            // kept.
            _iconImage.Visibility = showIcon ? CuiVisibility.Visible : CuiVisibility.Hidden;
        }
    }
}
