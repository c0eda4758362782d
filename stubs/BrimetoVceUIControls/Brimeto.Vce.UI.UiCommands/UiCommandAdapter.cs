// Stand-in for Brimeto.Vce.UI.UiCommands.UiCommandAdapter of the host application: a UI SDK command (IUiCommand) shown as a
// toolbar command, with its caption cleaned of mnemonic markers and its small image from the image service (by its image name).
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.UI.UiCommands
{
    public class UiCommandAdapter
    {
        private readonly IUiCommand command;
        private readonly IImageService imageService;

        public UiCommandAdapter(IUiCommand command, IImageService imageService)
        {
            this.command = command;
            this.imageService = imageService;
        }

        /// <summary>The caption without its mnemonic markers and trailing dots.</summary>
        public string CleanCaption()
        {
            var text = command.Caption ?? string.Empty;
            var builder = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '&' && i + 1 < text.Length && text[i + 1] != '&') continue;
                builder.Append(text[i]);
            }
            return builder.ToString().TrimEnd('.');
        }

        /// <summary>The command's small image (none without an image service).</summary>
        public IRasterBitmap ImageSmall => imageService?.GetImage(command.ImageName, IconSize.small);
    }
}
