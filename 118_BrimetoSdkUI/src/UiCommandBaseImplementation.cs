/*
 * Holds the shared descriptive state of a UI command: its fixed key, captions, tooltip texts,
 * image and help topic. Caption and ImageName raise their change events only when the new value
 * differs. HelpTopic and InternalTools never return null to callers.
 */
using System;

namespace Brimeto.Sdk.UI
{
    /// <see cref="IUiCommandBase"/>
    public class UiCommandBaseImplementation : IUiCommandBase, IBaseCommand
    {
        private string _caption;
        private string _imageName;
        private ICommandTool[] _tools;
        private string _helpTopic;

        private readonly string _key;

        public UiCommandBaseImplementation(string key)
        {
            _key = key;
        }

        // 094's designer commands give their key as the command class's GUID.
        public UiCommandBaseImplementation(Guid guid) : this(guid.ToString())
        {
        }

        public string Key => _key;

        public string Caption
        {
            get => _caption;
            set
            {
                // object.Equals handles nulls, so setting null over null raises nothing, and
                // strings compare ordinally and case-sensitively.
                if (Equals(_caption, value))
                {
                    return;
                }

                _caption = value;
                CaptionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CaptionChanged;

        public string Category { get; set; }

        public string CommandName { get; set; }

        public bool Hidden { get; set; }

        public string HelpTopic { get => _helpTopic ?? string.Empty; set => _helpTopic = value; }

        /// <summary>
        /// When unset, each read returns a new empty array, so callers can iterate without a null
        /// check but should not rely on getting the same array twice.
        /// </summary>
        public ICommandTool[] InternalTools { get => _tools ?? new ICommandTool[0]; set => _tools = value; }

        public string ImageName
        {
            get => _imageName;
            set
            {
                if (Equals(_imageName, value))
                {
                    return;
                }

                _imageName = value;
                ImageNameChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler ImageNameChanged;

        public string ShortCaption { get; set; }

        public string ToolTipTitle { get; set; }

        public string ToolTipText { get; set; }

        public string DescriptionOnMenu { get; set; }

        /// <summary>The image name of the host's form icon.</summary>
        public const string ICON_NAME_Form = "Form";

    }
}
