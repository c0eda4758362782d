/*
 * Builds tooltip markup and display captions for UI commands, picks an image for a command, and
 * flattens a command view's element tree into a list. Tooltip formatting wraps non-empty text in a
 * title paragraph whose width grows with the title length. Empty text falls back to the command's
 * caption, cleaned of shortcut markers. Image lookup tries three sources in a fixed order and
 * returns null when none of them yields an image.
 */
namespace Brimeto.Sdk.UI
{
    using System;
    using System.Globalization;
    using Brimeto.Sdk.UI.Commands.Parts;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.License;

    public static class IUiCommandExtensions
    {
        public static string TooltipTextFormatted(this IUiCommandBase commandBase)
        {
            return GetTooltipTextFormatted(commandBase.ToolTipTitle, commandBase.ToolTipText, commandBase.Caption);
        }

        /// <summary>
        /// Gets the ToolTip text for the command.
        /// </summary>
        /// <param name="toolTipTitle">The tool tip title.</param>
        /// <param name="toolTipText">The tool tip text.</param>
        /// <param name="caption">The caption.</param>
        public static string GetTooltipTextFormatted(string toolTipTitle, string toolTipText, string caption)
        {
            if (!string.IsNullOrEmpty(toolTipText))
            {
                var useSingleTitle = false;

                // For the four listed cultures the text is returned exactly as passed in, without
                // the title wrapper.
                switch (CultureInfo.CurrentUICulture.LCID)
                {
                    case 1031: // German
                    case 1036: // French 
                    case 1034: // Spanish 
                    case 1046:  // Portuguese (Brazil)
                        {
                            useSingleTitle = true;
                            break;
                        }
                }

                // Integer arithmetic scales the title length by 69/52 with a floor of 69; for
                // example, a 104-character title gives 104*69/52 = 138, a 40-character title gives
                // 53 and so uses 69, and a null title uses 69.
                var titleLineBreak = toolTipTitle == null
                                         ? 69
                                         : (toolTipTitle.Length*69/52 < 69 ? 69 : toolTipTitle.Length*69/52);

                // Text that already begins with the wrapper is left alone, so formatting the same
                // text twice does not nest a second wrapper.
                if (!toolTipText.StartsWith("<title><p nowrap"))
                {
                    if (!useSingleTitle)
                    {
                        // Ensure the title is a minimum length as they tend to be the heading row and the contents each line after that is usually a shorter length
                        toolTipText = string.Format("<title><p nowrap WIDTH={0}>", titleLineBreak) + toolTipText + "</title>";
                    }
                }
            }
            else
            {
                toolTipText = CleanCaption(caption);
            }

            return toolTipText;
        }

        /// <summary>
        /// Precedence is the image service lookup by the command's image name, then a wrapper's
        /// icon extension for the given icon set, then the command's own small image.
        /// </summary>
        public static IRasterBitmap GetCommandImage(this IImageService service, IUiCommandBase command, IconSize size, string iconSetName)
        {
            // Lets see if the command instance has an image already
            var image = service.GetImage(command.ImageName, size, null);
            if (image != null)
            {
                return image;
            }

            var commandWrapper = command as IUiCommandWrapper;

            if (commandWrapper != null && commandWrapper.CommandIconExtension != null)
            {
                var commandIconExtImage = commandWrapper.CommandIconExtension.GetImage(iconSetName, size);
                if (commandIconExtImage != null)
                {
                    return commandIconExtImage;
                }
            }

            // Let's see if the command provides one
            var cmdProvider = command as IProvideImageSmall;
            if (cmdProvider != null)
            {
                var cmdProviderImg = cmdProvider.ImageSmall;
                if (cmdProviderImg != null)
                {
                    return cmdProviderImg;
                }
            }

            return null;
        }

        public static string CleanCaption(this string strText)
        {
            int length = 0;

            // Remove the shortcut information
            var curCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // Only these three culture names strip a bracketed segment, and only the first '['
            // with a later ']' is removed, so "Open[O]" becomes "Open".
            if (curCulture.Name == "ja" ||
                curCulture.Name == "ko" ||
                curCulture.Name == "zh-CN")
            {
                var indBracket = strText.IndexOf("[");    // Japanese, Korean
                if (indBracket != -1)
                {
                    var indEnd = strText.IndexOf(']', indBracket);
                    if (indEnd != -1)
                    {
                        length = indEnd - indBracket + 1;
                        strText = strText.Remove(indBracket, length);
                    }
                }
            }

            // Each single '|' is deleted, while a "||" pair keeps one '|' because the index steps
            // past it; for example, "a|b||c" becomes "ab|c".
            int ind = 0;
            while (true)
            {
                ind = strText.IndexOf('|', ind);
                if (ind < 0)
                {
                    break;
                }

                strText = strText.Remove(ind, 1);
                if (ind < strText.Length && strText[ind] == '|')
                {
                    ind++;
                }
            }

            // Trailing periods are stripped, so "Save..." becomes "Save".
            return strText.TrimEnd(new char[] { '.' });
        }

        public static string CleanCaption(this IUiCommand command)
        {
            return CleanCaption(((IUiCommandBase)command).Caption);
        }

        public static bool IsLicenseValidExt(this IUiCommand command)
        {
            return ((ILicenseServer)Server.TheServer).CanUseFeature(command.LicenseCodes);
        }

        /// <summary>
        /// The result starts with the view's Content and lists each element before its descendants.
        /// </summary>
        public static System.Collections.Generic.IList<IUIElementAdapter> GetElements(this ICommandView commandView)
        {
            var ret = new System.Collections.Generic.List<IUIElementAdapter>();

            AddToList(ret, commandView.Content);

            return ret;
        }

        /// <summary>
        /// Content takes precedence over children: when an element exposes Content, only that
        /// single element is descended into and any Children are not visited.
        /// </summary>
        private static void AddToList(System.Collections.Generic.List<IUIElementAdapter> ret, IUIElementAdapter uiElemt)
        {
            ret.Add(uiElemt);

            var haveContentAdapter = uiElemt as IHaveContent;
            if (haveContentAdapter != null)
            {
                AddToList(ret, haveContentAdapter.Content);
                return;
            }

            var haveChildrenAdapter = uiElemt as IHaveChildren;

            if (haveChildrenAdapter != null)
            {
                var childElements = haveChildrenAdapter.Children;

                for (int i = 0; i < childElements.Length; i++)
                {
                    var childElement = childElements[i];
                    AddToList(ret, childElement);
                }
            }
        }

    }
}
