/*
 * Gallery popup command tool fake; it adds nothing beyond its base's key and caption.
 */
namespace Brimeto.Sdk.UI.Testing
{
    using System;

    public class CommandToolPopupPopupGalleryFake : CommandToolFake, ICommandToolPopupGallery
    {
        public CommandToolPopupPopupGalleryFake( String key, String caption )
            : base( key, caption )
        {
        }

    }
}
